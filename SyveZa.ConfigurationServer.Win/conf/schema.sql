-- The console's tables, one for each class in ORM/Tables, named as the classes.
-- frmMain.checkIfNeedToInit runs this script when the database has no tables yet.
CREATE TABLE License (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    LicenseId TEXT,
    HardwareCode TEXT,
    Customer TEXT,
    LicenseReleasedTime DATETIME NOT NULL,
    LicenseExpiredTime DATETIME NOT NULL,
    LicenseLoadedTime DATETIME NOT NULL
);
CREATE TABLE LicenseContent (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    LicenseId TEXT,
    WarrantPeriodStart DATETIME NOT NULL,
    WarrantPeriodEnd DATETIME NOT NULL,
    EnableWifi BIT NOT NULL
);
CREATE TABLE LicenseTerminal (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    LicenseId TEXT,
    TerminalId TEXT
);
CREATE TABLE Patch (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    PatchId TEXT,
    PatchDesc TEXT,
    PatchFileName TEXT,
    PatchUrl TEXT,
    PatchReleaseTime DATETIME NOT NULL,
    State TEXT
);
CREATE TABLE PatchLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    PatchId TEXT,
    TerminalId TEXT,
    IsPatched BIT NOT NULL,
    PatchAppliedTime DATETIME
);
CREATE TABLE Profile (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProfileId TEXT,
    Servers TEXT,
    ConnectStrategy TEXT,
    EnableWifi BIT NOT NULL,
    AllowUsingCache BIT NOT NULL,
    AutoLogon BIT NOT NULL,
    NtpServer TEXT,
    TimeZone TEXT,
    EnableSSH BIT NOT NULL,
    AllowReconfig BIT NOT NULL,
    RdpLogonUser TEXT,
    RdpLogonPassword TEXT,
    ScheduledShutdown TEXT,
    AutoUpdate BIT NOT NULL
);
CREATE TABLE ProfileTemplate (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TemplateId TEXT,
    TemplateName TEXT,
    IsDefault BIT NOT NULL,
    ProfileId TEXT
);
CREATE TABLE RDPParameter (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProfileId TEXT,
    Resolution TEXT,
    RdpParametersText TEXT,
    RdpParameters TEXT,
    AdditionalRdpParameters TEXT
);
CREATE TABLE Terminal (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TerminalId TEXT,
    TerminalName TEXT,
    TerminalMac TEXT,
    TerminalModel TEXT,
    TerminalGroup TEXT,
    EffectiveDate DATETIME NOT NULL,
    ExpirationDate DATETIME NOT NULL,
    Remark TEXT,
    Ip TEXT,
    LastConnectedTime DATETIME,
    IsOnline BIT NOT NULL,
    LastHeartBeatTime DATETIME,
    ProfileId TEXT,
    TerminalVersion TEXT
);
CREATE TABLE TerminalCommand (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TerminalId TEXT,
    CommandType TEXT,
    CommandText TEXT,
    ExpiredTime DATETIME NOT NULL
);
CREATE TABLE SyveZaConfiguration (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomerId TEXT,
    CustomerName TEXT,
    ProtectionTime DATETIME NOT NULL,
    ConsoleUserId TEXT,
    ConsolePassword TEXT
);
INSERT INTO SyveZaConfiguration (CustomerId, CustomerName, ProtectionTime, ConsoleUserId, ConsolePassword)
VALUES ('C0001', 'Demo Customer', '2000-01-01 00:00:00', 'admin', 'admin');
