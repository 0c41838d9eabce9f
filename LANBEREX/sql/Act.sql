-- The table an Act is read from (Act(DbDataReader) reads these columns by name).
-- Steps holds the act's wizard steps as JSON written with Formats.GetJSONSettings().
CREATE TABLE Acts (
	Id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	ClientId bigint NOT NULL,
	UserId bigint NOT NULL,
	DocKey uniqueidentifier NOT NULL,
	CreationTime datetime NOT NULL,
	UpdateTime datetime NOT NULL,
	CurrentStepNumber int NOT NULL,
	MaxStepNumber int NOT NULL,
	Vin nvarchar(17) NOT NULL,
	GosNumber nvarchar(20) NOT NULL,
	AutoString nvarchar(255) NOT NULL,
	Steps nvarchar(max) NOT NULL
);
