CREATE TABLE admin (Id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, password TEXT);
CREATE TABLE blood (Id INTEGER PRIMARY KEY AUTOINCREMENT, name_ TEXT, fname TEXT, cnic TEXT, gender TEXT, bgroup TEXT, city TEXT, cellno TEXT, address TEXT, lddate TEXT);
