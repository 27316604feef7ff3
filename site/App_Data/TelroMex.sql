-- Schema and first data of the site database (SQLite). The site start code runs this whole file
-- once, as one command, on a new App_Data/TelroMex.db. Foreign keys are plain ID_* columns; the
-- model (TelroMex.Business.Model.ssdl) maps every table and column below.

CREATE TABLE "Blog" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    Description TEXT,
    Created DATETIME,
    CreatedBy TEXT,
    Modified DATETIME,
    ModifiedBy TEXT
);
CREATE TABLE "BlogCategory" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_Blog INTEGER,
    Title TEXT,
    Description TEXT,
    Created DATETIME,
    CreatedBy TEXT,
    Modified DATETIME,
    ModifiedBy TEXT
);
CREATE TABLE "BlogComment" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_BlogPost INTEGER,
    Title TEXT,
    Text TEXT,
    Created DATETIME,
    CreatedBy TEXT
);
CREATE TABLE "BlogPost" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_Blog INTEGER,
    ID_BlogCategory INTEGER,
    Title TEXT,
    Description TEXT,
    Text TEXT,
    Created DATETIME,
    CreatedBy TEXT,
    Modified DATETIME,
    ModifiedBy TEXT
);
CREATE TABLE "ContentColumn" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_ContentTable INTEGER NOT NULL,
    ID_ContentType INTEGER NOT NULL,
    Name TEXT NOT NULL
);
CREATE TABLE "ContentDatabase" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT NOT NULL,
    Description TEXT
);
CREATE TABLE "ContentRow" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_ContentTable INTEGER NOT NULL
);
CREATE TABLE "ContentTable" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_ContentDatabase INTEGER NOT NULL,
    Name TEXT NOT NULL,
    Description TEXT
);
CREATE TABLE "ContentType" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT NOT NULL,
    Type TEXT NOT NULL
);
CREATE TABLE "ContentValue" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_ContentColumn INTEGER NOT NULL,
    ID_ContentRow INTEGER NOT NULL,
    Value BLOB NOT NULL
);
CREATE TABLE "Extension" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Ext TEXT NOT NULL,
    Name TEXT NOT NULL,
    BigIconUrl TEXT NOT NULL,
    SmallIconUrl TEXT NOT NULL,
    AllowUpload BIT NOT NULL,
    AllowDownload BIT NOT NULL,
    AllowCreate BIT NOT NULL,
    TemplateUrl TEXT,
    Hidden BIT NOT NULL,
    ExtensionType TEXT
);
CREATE TABLE "Group" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    Description TEXT
);
CREATE TABLE "QuickLink" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_QuickLinks INTEGER,
    Title TEXT,
    Url TEXT,
    Description TEXT,
    Target TEXT,
    Ordering INTEGER
);
CREATE TABLE "QuickLinks" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    Description TEXT,
    Created DATETIME,
    Modified DATETIME,
    CreatedBy TEXT,
    ModifiedBy TEXT,
    Active BIT NOT NULL
);
CREATE TABLE "Site" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    GenerateMeta BIT NOT NULL,
    Description TEXT,
    Keywords TEXT,
    ReVisit INTEGER,
    RobotToDo TEXT,
    Author TEXT,
    Copyrights TEXT,
    WelcomePagePath TEXT,
    EmailSmtpHost TEXT,
    EmailSmtpFrom TEXT,
    EmailSmtpUsername TEXT,
    EmailSmtpPassword TEXT
);
CREATE TABLE "SiteMapNode" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_SiteMapNode INTEGER,
    Title TEXT,
    Url TEXT,
    Description TEXT,
    Target TEXT,
    ImageUrl TEXT,
    Ordering INTEGER
);
CREATE TABLE "Statistics" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DateTime DATETIME,
    Guid TEXT,
    Browser TEXT,
    IP TEXT,
    Page TEXT,
    OS TEXT,
    Ref TEXT
);
CREATE TABLE "User" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Username TEXT,
    Password TEXT
);
CREATE TABLE "UserInGroup" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_User INTEGER,
    ID_Group INTEGER
);
CREATE TABLE "UserSession" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_User INTEGER,
    SessionGuid TEXT,
    LastSessionActiveDate DATETIME,
    SessionTimeOut INTEGER
);
CREATE TABLE "UserProperties" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ID_UserPropertiesGroup INTEGER
);
CREATE TABLE "UserPropertiesGroup" (
    ID INTEGER PRIMARY KEY AUTOINCREMENT
);

-- Site settings: Manager.Site reads and edits only the row with ID 0.
INSERT INTO "Site" (ID, Title, GenerateMeta, Description, Keywords, ReVisit, RobotToDo, Author, Copyrights,
    WelcomePagePath, EmailSmtpHost, EmailSmtpFrom, EmailSmtpUsername, EmailSmtpPassword)
VALUES (0, 'TelroMex', 1, '', '', 7, 'index, follow', '', '', '~/Web/Default.aspx', '', '', '', '');

-- File extensions known to the file manager. ExtensionType holds an Extension.Type name.
INSERT INTO "Extension" (Ext, Name, BigIconUrl, SmallIconUrl, AllowUpload, AllowDownload, AllowCreate, TemplateUrl, Hidden, ExtensionType) VALUES
    ('aspx', 'Web page', '~/System/Design/ico/Extensions/aspx_big.gif', '~/System/Design/ico/Extensions/aspx_small.gif', 0, 1, 1, NULL, 0, 'AsActivePageForm'),
    ('master', 'Master page', '~/System/Design/ico/Extensions/master_big.gif', '~/System/Design/ico/Extensions/master_small.gif', 0, 1, 1, NULL, 0, 'AsActiveMasterForm'),
    ('txt', 'Text file', '~/System/Design/ico/Extensions/txt_big.gif', '~/System/Design/ico/Extensions/txt_small.gif', 1, 1, 1, NULL, 0, 'AsTextBased'),
    ('css', 'Style sheet', '~/System/Design/ico/Extensions/css_big.gif', '~/System/Design/ico/Extensions/css_small.gif', 1, 1, 1, NULL, 0, 'AsTextBased'),
    ('js', 'JavaScript file', '~/System/Design/ico/Extensions/js_big.gif', '~/System/Design/ico/Extensions/js_small.gif', 1, 1, 1, NULL, 0, 'AsTextBased'),
    ('html', 'HTML page', '~/System/Design/ico/Extensions/html_big.gif', '~/System/Design/ico/Extensions/html_small.gif', 1, 1, 1, NULL, 0, 'AsTextBased'),
    ('xml', 'XML file', '~/System/Design/ico/Extensions/xml_big.gif', '~/System/Design/ico/Extensions/xml_small.gif', 1, 1, 1, NULL, 0, 'AsTextBased'),
    ('xslt', 'XSLT style sheet', '~/System/Design/ico/Extensions/xslt_big.gif', '~/System/Design/ico/Extensions/xslt_small.gif', 1, 1, 1, NULL, 0, 'AsTextBased'),
    ('jpg', 'JPEG image', '~/System/Design/ico/Extensions/jpg_big.gif', '~/System/Design/ico/Extensions/jpg_small.gif', 1, 1, 0, NULL, 0, 'Undefined'),
    ('gif', 'GIF image', '~/System/Design/ico/Extensions/gif_big.gif', '~/System/Design/ico/Extensions/gif_small.gif', 1, 1, 0, NULL, 0, 'Undefined'),
    ('png', 'PNG image', '~/System/Design/ico/Extensions/png_big.gif', '~/System/Design/ico/Extensions/png_small.gif', 1, 1, 0, NULL, 0, 'Undefined'),
    ('pdf', 'PDF document', '~/System/Design/ico/Extensions/pdf_big.gif', '~/System/Design/ico/Extensions/pdf_small.gif', 1, 1, 0, NULL, 0, 'Undefined'),
    ('zip', 'ZIP archive', '~/System/Design/ico/Extensions/zip_big.gif', '~/System/Design/ico/Extensions/zip_small.gif', 1, 1, 0, NULL, 0, 'Undefined'),
    ('cs', 'C# code', '~/System/Design/ico/Extensions/cs_big.gif', '~/System/Design/ico/Extensions/cs_small.gif', 0, 0, 0, NULL, 1, 'Undefined'),
    ('config', 'Configuration file', '~/System/Design/ico/Extensions/config_big.gif', '~/System/Design/ico/Extensions/config_small.gif', 0, 0, 0, NULL, 1, 'Undefined');

-- A new site's navigation: one Home node at the welcome page, so that the menus have an item.
INSERT INTO "SiteMapNode" (Title, Url, Ordering) VALUES ('Home', '~/Web/Default.aspx', 1);
