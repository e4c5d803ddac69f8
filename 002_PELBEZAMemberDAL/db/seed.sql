-- Rows the site needs to run. Rows already there are kept, so loading twice changes nothing.
-- Administrator: name admin, password admin (stored DES-encrypted with the site's key, as the
-- pages store it).

insert into Main(Name, Value) values
	('TemplateName', 'Default'),
	('SmtpServer', '127.0.0.1'),
	('SmtpEmail', 'mailtest@localhost'),
	('SmtpAccount', 'mailtest'),
	('SmtpPassword', 'mailtest'),
	('SMTPServerAuthLogin', 'False'),
	('ActiveEmailSubject', '[[MemberName]]，请激活您的电子邮箱'),
	('ActiveEmailBody', '您好，[[MemberName]]：<br>请打开下面的链接激活您的电子邮箱 [[Email]]：<br><a href="http://127.0.0.1:8080/ActiveMail.aspx?id=[[MemberID]]&code=[[EmailValidCode]]">http://127.0.0.1:8080/ActiveMail.aspx?id=[[MemberID]]&code=[[EmailValidCode]]</a>'),
	('ActiveEmailInHtml', '1'),
	('Mail_Template_ForgetPassword_Subject', '[[MemberName]]，您的密码'),
	('Mail_Template_ForgetPassword_Body', '您好，[[MemberName]]：您的密码是 [[Password]]'),
	('Mail_Template_ForgetPassword_InHtml', '0'),
	('NeedValidEmail', '0'),
	('PageSize_MemberList', '20'),
	('PageSize_PaymentList', '20'),
	('PageSize_WebLog', '20'),
	('PageSize_MessageList', '20'),
	('PointName', '积分'),
	('MoneyPoint', '10'),
	('RegPoint', '0'),
	('Regex_MemberName', '^[A-Za-z0-9_]{3,20}$'),
	('Pay_Account', '0000'),
	('Pay_Url', 'http://127.0.0.1:8080/'),
	('Pay_MD5', 'pelbeza')
on conflict (Name) do nothing;

insert into "right"(RightID, RightName, PageName, ProductTypeID) values
	(1, '自定义文本', 'CustomText', 0),
	(2, '邮件管理', 'Mail', 0),
	(3, '系统设置', 'Main', 0),
	(4, '会员管理', 'Member', 0),
	(5, '财务管理', 'Payment', 0),
	(6, '权限管理', 'Right', 0),
	(7, '日志管理', 'WebLog', 0)
on conflict (RightID) do nothing;

insert into Question(QuestionID, QuestionName) values (1, '您的出生地是哪里？')
on conflict (QuestionID) do nothing;

insert into Country(CountryID, CountryName) values (1, '中国')
on conflict (CountryID) do nothing;

insert into Province(ProvinceID, CountryID, ProvinceName) values (1, 1, '北京')
on conflict (ProvinceID) do nothing;

insert into ProductType(ProductTypeID, ProductTypeName) values
	(5, '论坛'), (6, '新闻'), (7, '商城'), (11, '人才库'), (12, '聊天室'), (13, '销售')
on conflict (ProductTypeID) do nothing;

insert into Product(ProductID, ProductName, ProductTypeID, HomePage, ProductNO, AllowMonthly, MonthlyPayment)
values (1, '论坛', 5, 'http://127.0.0.1:8080/', 'BBS', 1, 10)
on conflict (ProductID) do nothing;

insert into MailingList(MailingListID, Name) values (1, '会员')
on conflict (MailingListID) do nothing;

insert into Member(MemberID, MemberNO, MemberName, TrueName, Password, Sex, Email, QuestionID, Answer, BirthDay,
	CountryID, ProvinceID, EmailHasValid, Point, Score, IsDenied, IsCompany, Roles, RegTime)
values (1, '', 'admin', '管理员', 'lhrgeVdyDSw=', 1, 'mailtest@localhost', 1, '北京', '1980-01-01',
	1, 1, 1, 0, 0, 0, 0, 'Administrator,User', localtimestamp)
on conflict (MemberID) do nothing;

insert into RightMember(RightID, MemberID, ProductID)
select r.RightID, 1, 0 from "right" r
where r.ProductTypeID = 0 and not exists (select 1 from RightMember m where m.RightID = r.RightID and m.MemberID = 1);

-- Serial counters continue after the rows given ids above.
select setval(pg_get_serial_sequence('country', 'countryid'), (select coalesce(max(CountryID), 1) from Country));
select setval(pg_get_serial_sequence('province', 'provinceid'), (select coalesce(max(ProvinceID), 1) from Province));
select setval(pg_get_serial_sequence('question', 'questionid'), (select coalesce(max(QuestionID), 1) from Question));
select setval(pg_get_serial_sequence('product', 'productid'), (select coalesce(max(ProductID), 1) from Product));
select setval(pg_get_serial_sequence('mailinglist', 'mailinglistid'), (select coalesce(max(MailingListID), 1) from MailingList));
select setval(pg_get_serial_sequence('member', 'memberid'), (select coalesce(max(MemberID), 1) from Member));
select setval(pg_get_serial_sequence('"right"', 'rightid'), (select coalesce(max(RightID), 1) from "right"));
