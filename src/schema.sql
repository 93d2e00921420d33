CREATE TABLE Customers (CustomerID int, UserName text);
CREATE TABLE Users (UserID int, UserName text);
CREATE FUNCTION YW_GetCustomerIDByUserName(text) RETURNS SETOF int LANGUAGE sql
    AS 'SELECT CustomerID FROM Customers WHERE UserName = $1';
CREATE FUNCTION YB_GetUserIDByUserName(text) RETURNS SETOF int LANGUAGE sql
    AS 'SELECT UserID FROM Users WHERE UserName = $1';
