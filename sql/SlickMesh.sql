-- Tables and procedures of the slider module, for MariaDB. Parameters are named as
-- src/SlickMeshProvider.cs sends them; inside a procedure an unqualified name is the parameter,
-- so columns are qualified with their table.

CREATE TABLE IF NOT EXISTS SlickMesh (
    SlickMeshID INT AUTO_INCREMENT PRIMARY KEY,
    Title VARCHAR(256),
    SubTitle VARCHAR(256),
    Summary TEXT,
    Details TEXT,
    DetailPage VARCHAR(256),
    ButtonText VARCHAR(256),
    Image VARCHAR(256),
    IsActive BOOLEAN,
    `User` VARCHAR(256),
    UserModuleID INT,
    PortalID INT,
    CultureCode VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS SlickMeshSetting (
    SettingID INT AUTO_INCREMENT PRIMARY KEY,
    Title VARCHAR(256),
    SlideToShow INT,
    SlideToScroll INT,
    Autoplay BOOLEAN,
    AutoplaySpeed INT,
    Arrow BOOLEAN,
    InfiniteLoop BOOLEAN,
    SpeedOfSlide INT,
    CenterMode BOOLEAN,
    PagerDots BOOLEAN,
    UserModuleID INT,
    PortalID INT,
    CultureCode VARCHAR(10)
);

DELIMITER //

CREATE OR REPLACE PROCEDURE usp_SlickMeshAddUpdate(SlickMeshID INT, Title VARCHAR(256), SubTitle VARCHAR(256),
    Summary TEXT, Details TEXT, DetailPage VARCHAR(256), ButtonText VARCHAR(256), Image VARCHAR(256),
    IsActive BOOLEAN, `User` VARCHAR(256), UserModuleID INT, PortalID INT, CultureCode VARCHAR(10))
BEGIN
    IF SlickMeshID > 0 THEN
        UPDATE SlickMesh s SET s.Title = Title, s.SubTitle = SubTitle, s.Summary = Summary, s.Details = Details,
            s.DetailPage = DetailPage, s.ButtonText = ButtonText, s.Image = Image, s.IsActive = IsActive,
            s.`User` = `User`, s.UserModuleID = UserModuleID, s.PortalID = PortalID, s.CultureCode = CultureCode
        WHERE s.SlickMeshID = SlickMeshID;
    ELSE
        INSERT INTO SlickMesh (Title, SubTitle, Summary, Details, DetailPage, ButtonText, Image, IsActive, `User`,
            UserModuleID, PortalID, CultureCode)
        VALUES (Title, SubTitle, Summary, Details, DetailPage, ButtonText, Image, IsActive, `User`,
            UserModuleID, PortalID, CultureCode);
    END IF;
END //

CREATE OR REPLACE PROCEDURE usp_SlickMeshDelete(SlickMeshID INT)
BEGIN
    DELETE FROM SlickMesh WHERE SlickMesh.SlickMeshID = SlickMeshID;
END //

CREATE OR REPLACE PROCEDURE usp_SlickMeshGet(UserModuleID INT, PortalID INT, CultureCode VARCHAR(10))
BEGIN
    SELECT * FROM SlickMesh s
    WHERE s.UserModuleID = UserModuleID AND s.PortalID = PortalID AND s.CultureCode = CultureCode
    ORDER BY s.SlickMeshID;
END //

CREATE OR REPLACE PROCEDURE usp_SlickMeshGetByID(SlickMeshID INT)
BEGIN
    SELECT * FROM SlickMesh s WHERE s.SlickMeshID = SlickMeshID;
END //

CREATE OR REPLACE PROCEDURE usp_SlickMeshSettingAdd(Title VARCHAR(256), SlideToShow INT, SlideToScroll INT,
    Autoplay BOOLEAN, AutoplaySpeed INT, Arrow BOOLEAN, InfiniteLoop BOOLEAN, SpeedOfSlide INT, CenterMode BOOLEAN,
    PagerDots BOOLEAN, UserModuleID INT, PortalID INT, CultureCode VARCHAR(10))
BEGIN
    INSERT INTO SlickMeshSetting (Title, SlideToShow, SlideToScroll, Autoplay, AutoplaySpeed, Arrow, InfiniteLoop,
        SpeedOfSlide, CenterMode, PagerDots, UserModuleID, PortalID, CultureCode)
    VALUES (Title, SlideToShow, SlideToScroll, Autoplay, AutoplaySpeed, Arrow, InfiniteLoop,
        SpeedOfSlide, CenterMode, PagerDots, UserModuleID, PortalID, CultureCode);
END //

CREATE OR REPLACE PROCEDURE usp_SlickMeshSettingUpdate(SettingID INT, Title VARCHAR(256), SlideToShow INT,
    SlideToScroll INT, Autoplay BOOLEAN, AutoplaySpeed INT, Arrow BOOLEAN, InfiniteLoop BOOLEAN, SpeedOfSlide INT,
    CenterMode BOOLEAN, PagerDots BOOLEAN)
BEGIN
    UPDATE SlickMeshSetting s SET s.Title = Title, s.SlideToShow = SlideToShow, s.SlideToScroll = SlideToScroll,
        s.Autoplay = Autoplay, s.AutoplaySpeed = AutoplaySpeed, s.Arrow = Arrow, s.InfiniteLoop = InfiniteLoop,
        s.SpeedOfSlide = SpeedOfSlide, s.CenterMode = CenterMode, s.PagerDots = PagerDots
    WHERE s.SettingID = SettingID;
END //

CREATE OR REPLACE PROCEDURE usp_SlickMeshSettingGet(UserModuleID INT, PortalID INT)
BEGIN
    SELECT * FROM SlickMeshSetting s WHERE s.UserModuleID = UserModuleID AND s.PortalID = PortalID;
END //

DELIMITER ;
