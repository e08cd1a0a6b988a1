CREATE TABLE Members (id INT IDENTITY(1,1) PRIMARY KEY, UserName NVARCHAR(50) UNIQUE, Password NVARCHAR(50), Fname NVARCHAR(50), RefferalId NVARCHAR(50), Email NVARCHAR(50), Mobile NVARCHAR(50), Wallet DECIMAL(18,2) DEFAULT 0);
CREATE TABLE Recharges (MemberId INT, Amount DECIMAL(18,2), Image NVARCHAR(50), OrderId NVARCHAR(50));
GO
CREATE PROCEDURE USP_MemberRegister @Flagtype NVARCHAR(50), @username NVARCHAR(50), @password NVARCHAR(50), @Fname NVARCHAR(50) = NULL, @reffralid NVARCHAR(50) = NULL, @email NVARCHAR(50) = NULL, @mobile NVARCHAR(50) = NULL
AS
IF @Flagtype = 'Register' BEGIN
INSERT INTO Members (UserName, Password, Fname, RefferalId, Email, Mobile) VALUES (@username, @password, @Fname, @reffralid, @email, @mobile);
SELECT * FROM Members WHERE UserName = @username;
END
IF @Flagtype = 'Login' BEGIN
SELECT * FROM Members WHERE UserName = @username AND Password = @password;
END
GO
CREATE PROCEDURE USP_FundManagement @Flagtype NVARCHAR(50), @memberid INT, @Amount DECIMAL(18,2), @image NVARCHAR(50) = NULL, @orderid NVARCHAR(50) = NULL
AS
IF @Flagtype = 'Recharge' BEGIN
INSERT INTO Recharges (MemberId, Amount, Image, OrderId) VALUES (@memberid, @Amount, @image, @orderid);
UPDATE Members SET Wallet = Wallet + @Amount WHERE id = @memberid;
END
GO
CREATE PROCEDURE usp_getUserAllInformation @Flagtype NVARCHAR(50), @level INT, @username NVARCHAR(50)
AS
IF @Flagtype = 'Team' BEGIN
WITH Team (UserName, Depth) AS (SELECT @username, 0 UNION ALL SELECT m.UserName, Depth + 1 FROM Members m JOIN Team t ON m.RefferalId = t.UserName WHERE Depth < CAST(@level AS INT))
SELECT * FROM Members WHERE UserName IN (SELECT UserName FROM Team WHERE Depth = CAST(@level AS INT));
END
GO
