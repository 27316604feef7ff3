-- Tables of the host's SQLite membership and role providers (column names as their SQL uses them).
-- Its ResetPassword reads PasswordAnswer as a string, so a user made without one gets an empty answer.
CREATE TABLE Users (
    pId CHAR(36) NOT NULL PRIMARY KEY,
    Username VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    Email VARCHAR(128),
    Comment VARCHAR(128),
    Password VARCHAR(255) NOT NULL,
    PasswordQuestion VARCHAR(255),
    PasswordAnswer VARCHAR(255) NOT NULL ON CONFLICT REPLACE DEFAULT '',
    IsApproved BOOLEAN,
    LastActivityDate DATETIME,
    LastLoginDate DATETIME,
    LastPasswordChangedDate DATETIME,
    CreationDate DATETIME,
    IsLockedOut BOOLEAN,
    LastLockedOutDate DATETIME,
    FailedPasswordAttemptCount INTEGER,
    FailedPasswordAttemptWindowStart DATETIME,
    FailedPasswordAnswerAttemptCount INTEGER,
    FailedPasswordAnswerAttemptWindowStart DATETIME,
    UNIQUE (Username, ApplicationName)
);
CREATE TABLE Roles (
    Rolename VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    PRIMARY KEY (Rolename, ApplicationName)
);
CREATE TABLE UsersInRoles (
    Username VARCHAR(255) NOT NULL,
    Rolename VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    PRIMARY KEY (Username, Rolename, ApplicationName)
);
-- The host's DeleteUser removes only the Users row, whatever deleteAllRelatedData says; the site
-- deletes with related data, so the user's roles go with the account.
CREATE TRIGGER Users_Delete AFTER DELETE ON Users
BEGIN
    DELETE FROM UsersInRoles WHERE Username = OLD.Username AND ApplicationName = OLD.ApplicationName;
END;
