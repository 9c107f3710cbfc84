-- Schema of the tests database read by the test viewer.
CREATE TABLE testtype (
    TestTypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Type VARCHAR(255) NOT NULL
);

CREATE TABLE test (
    TestID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TestTypeID INT NOT NULL,
    MathMLOriginal TEXT NULL,
    ImageOriginal VARCHAR(255) NULL,
    MathMLResult TEXT NULL,
    ImageResult VARCHAR(255) NULL,
    IsCorrect TINYINT(1) NOT NULL,
    Comments TEXT NULL,
    Date DATETIME NOT NULL,
    CONSTRAINT test_ibfk_1 FOREIGN KEY (TestTypeID) REFERENCES testtype (TestTypeID)
);

CREATE TABLE configuration (
    ConfigurationID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TestID INT NOT NULL,
    Name VARCHAR(255) NOT NULL,
    Value VARCHAR(255) NOT NULL,
    CONSTRAINT configuration_ibfk_1 FOREIGN KEY (TestID) REFERENCES test (TestID)
);

CREATE VIEW testview AS
    SELECT t.TestID, tt.Type, t.MathMLOriginal, t.ImageOriginal, t.MathMLResult, t.ImageResult,
           t.IsCorrect, t.Comments, t.Date
    FROM test t JOIN testtype tt ON tt.TestTypeID = t.TestTypeID;
