-- 站点数据库 App_Data/MyData.mdb 的结构与初始数据（该文件为 SQLite 数据库，见 stubs/OleDb.cs）
CREATE TABLE Admin(ID integer primary key autoincrement, UserName text, PassWords text, Purview int, UserMaxUp text, Locked bit default 0);
CREATE TABLE AboutUs(ID integer primary key autoincrement, Content text, Contact text, Pay text);
CREATE TABLE Book(Sn integer primary key autoincrement, userName text, email text, qq text, url text, content text, ip text,
  sayTimes datetime default (datetime('now','localtime')), reply text, replyTimes datetime, audit bit default 0);
CREATE TABLE Config(ID integer primary key autoincrement, SiteName text, Web_Site text, SiteKey text, SiteAbout text, Site_Profession text,
  Close_Reason text, EnableUploadFile bit default 0, UpFileType text, MailServer text, MailServerUserName text, MailServerPassWord text,
  MailObject text, LinkType text);
CREATE TABLE Demand(Sn integer primary key autoincrement, username text, email text, phone text, mobile text, qq int, content text, ip text,
  times datetime default (datetime('now','localtime')), states int default 0);
CREATE TABLE GuestLog(LogID text primary key, UserIP text, UserMac text, BrowserType text, SystemType text, ScriptPage text, LogTime datetime, Remarks text);
CREATE TABLE Info(Sn integer primary key autoincrement, Title text, Content text, Source int, Types int, Click int default 0, Times datetime);
CREATE TABLE Links(Sn integer primary key autoincrement, WebName text, WebUrl text, LinkType int, LogoUrl text, sort int default 0);
CREATE TABLE MyNew(Sn integer primary key autoincrement, Content text, times datetime);
CREATE TABLE Sources(SourceID integer primary key autoincrement, SourceTitle text, Types int, sort int default 0);
CREATE TABLE SuccCase(Sn integer primary key autoincrement, customer text, tools text, url text, author text, FileUrl text, X_FileUrl text, sort int default 0);
CREATE VIEW view_Info AS SELECT Info.*, Sources.SourceID, Sources.SourceTitle FROM Info LEFT JOIN Sources ON Sources.SourceID = Info.Source;
CREATE VIEW view_Type AS SELECT Info.*, Sources.SourceTitle FROM Info LEFT JOIN Sources ON Sources.SourceID = Info.Types;

-- 管理员 admin，密码 admin（SHA1 大写十六进制）
INSERT INTO Admin(UserName, PassWords, Purview, UserMaxUp, Locked) VALUES('admin', 'D033E22AE348AEB5660FC2140AEC35850C4DA997', 1, '1024', 0);
INSERT INTO Config(SiteName, Web_Site, EnableUploadFile, UpFileType, MailServerUserName, LinkType) VALUES('工作室', '', 1, 'gif|bmp|jpg', 'studio@localhost', '');
INSERT INTO Sources(SourceTitle, Types, sort) VALUES('原创', 0, 1);
INSERT INTO Sources(SourceTitle, Types, sort) VALUES('转载', 0, 2);
INSERT INTO Sources(SourceTitle, Types, sort) VALUES('建站知识', 1, 1);
INSERT INTO Sources(SourceTitle, Types, sort) VALUES('工作室动态', 1, 2);
