-- The pre-sale tools' tables. Dropped and made again, so loading twice works.

drop table if exists dividend;
drop table if exists nav;
drop table if exists fund;
drop table if exists amc;
drop table if exists lookup;

create table amc (
	amc_id integer primary key,
	amc_name varchar(100) not null
);

create table fund (
	fund_id integer primary key,
	amc_id integer not null references amc,
	short_name varchar(100) not null,
	full_name varchar(200) not null,
	fund_type varchar(50) not null,
	fund_class varchar(100) not null,
	inception_date date null
);

create table nav (
	fund_id integer not null references fund,
	nav_date date not null,
	nav numeric(14,4) not null,
	primary key (fund_id, nav_date)
);

create table dividend (
	fund_id integer not null references fund,
	record_date date not null,
	dividend_per_unit numeric(14,4) not null,
	primary key (fund_id, record_date)
);

create table lookup (
	lookup_type varchar(50) not null,
	lookup_id varchar(10) not null,
	description varchar(100) not null,
	sort_order integer not null,
	primary key (lookup_type, lookup_id)
);
