-- Sample data. NAVs and dividends come from fixed formulas of the fund and the date,
-- so the same date always gives the same value whatever day this is loaded.

insert into amc (amc_id, amc_name) values
	(1, 'Arun Mutual Fund'),
	(2, 'Bharat Asset Management'),
	(3, 'Coastal Mutual Fund'),
	(4, 'Deccan Investments');

-- Fund 8 is young: its inception is 150 days before the day of loading.
insert into fund (fund_id, amc_id, short_name, full_name, fund_type, fund_class, inception_date) values
	(1, 1, 'Arun Equity', 'Arun Equity Fund - Growth', 'Equity', 'Growth', date '1998-04-01'),
	(2, 1, 'Arun Income', 'Arun Income Fund - Dividend', 'Debt', 'Dividend', date '2001-07-16'),
	(3, 2, 'Bharat Bluechip', 'Bharat Bluechip Fund - Growth', 'Equity', 'Growth', date '2003-01-06'),
	(4, 2, 'Bharat Balanced', 'Bharat Balanced Fund - Dividend', 'Balanced', 'Dividend', date '2005-10-03'),
	(5, 3, 'Coastal Gilt', 'Coastal Gilt Fund - Growth', 'Debt', 'Growth', date '2007-02-12'),
	(6, 3, 'Coastal Tax Saver', 'Coastal Tax Saver Fund - Dividend', 'Equity', 'Dividend', date '2009-12-01'),
	(7, 4, 'Deccan Hybrid', 'Deccan Hybrid Fund - Growth', 'Balanced', 'Growth', date '2012-06-18'),
	(8, 4, 'Deccan Opportunities', 'Deccan Opportunities Fund - Growth', 'Equity', 'Growth', current_date - 150);

-- One NAV a weekday from inception to today: base 10, growth of 3% to 5% a year by fund,
-- times a gentle sine wiggle; t is days since 1990-01-01, so only the fund and the date count.
insert into nav (fund_id, nav_date, nav)
select f.fund_id, d.nav_date,
	round((10 * exp((0.03 + 0.005 * (f.fund_id % 5)) * d.t / 365.25)
		* (1 + 0.08 * sin(d.t / (40.0 + 7 * f.fund_id) + f.fund_id)))::numeric, 4)
from fund f
cross join lateral generate_series(0, current_date - f.inception_date) as g(n)
cross join lateral (select f.inception_date + g.n as nav_date,
	f.inception_date + g.n - date '1990-01-01' as t) as d
where extract(isodow from d.nav_date) < 6;

-- One dividend a year on 15 March for the Dividend class funds, from the year after inception,
-- between 0.50 and 2.00 a unit.
insert into dividend (fund_id, record_date, dividend_per_unit)
select f.fund_id, r.record_date,
	round((1.25 + 0.75 * sin(f.fund_id * 3 + y.year))::numeric, 4)
from fund f
cross join lateral generate_series(extract(year from f.inception_date)::integer + 1,
	extract(year from current_date)::integer) as y(year)
cross join lateral (select make_date(y.year, 3, 15) as record_date) as r
where f.fund_class = 'Dividend'
	and r.record_date between f.inception_date and current_date;

insert into lookup (lookup_type, lookup_id, description, sort_order) values
	('ScheduleFrequency', 'D', 'Daily', 1),
	('ScheduleFrequency', 'W', 'Weekly', 2),
	('ScheduleFrequency', 'F', 'Fortnightly', 3),
	('ScheduleFrequency', 'M', 'Monthly', 4),
	('ScheduleFrequency', 'Q', 'Quarterly', 5),
	('ScheduleFrequency', 'H', 'Half Yearly', 6),
	('ScheduleFrequency', 'Y', 'Yearly', 7),
	('REPreSaleFrequency', 'D', 'Daily', 1),
	('REPreSaleFrequency', 'W', 'Weekly', 2),
	('REPreSaleFrequency', 'F', 'Forth Weekly', 3),
	('REPreSaleFrequency', 'M', 'Monthly', 4),
	('REPreSaleFrequency', 'Q', 'Quarterly', 5),
	('REPreSaleFrequency', 'H', 'Half Yearly', 6),
	('REPreSaleFrequency', 'Y', 'Yearly', 7);
