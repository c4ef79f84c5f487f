CREATE TABLE AppException (
	Id serial PRIMARY KEY,
	Message text,
	OcurrTime timestamp,
	StrackTrace text,
	URL text
);
