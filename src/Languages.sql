CREATE TABLE Settings (Name TEXT PRIMARY KEY, Value TEXT);
INSERT INTO Settings VALUES ('Language', 'it');

CREATE TABLE Strings (Language TEXT, Category TEXT, Key TEXT, Value TEXT, PRIMARY KEY (Language, Category, Key));
INSERT INTO Strings VALUES
('it', 'Window', 'interface.window.main', 'Finestra principale di {swprocessor_software_name}'),
('en', 'Window', 'interface.window.main', '{swprocessor_software_name} main window'),
('it', 'Command', 'command.open.title', 'Apri'),
('en', 'Command', 'command.open.title', 'Open'),
('it', 'Command', 'command.open.description', 'Apre un file con {swprocessor_software_name}'),
('en', 'Command', 'command.open.description', 'Opens a file with {swprocessor_software_name}'),
('it', 'Input', 'commands.inputType.open', 'Percorso'),
('en', 'Input', 'commands.inputType.open', 'Path'),
('it', 'Input', 'commands.input.default.open', 'documenti/{swprocessor_software_name_lower}.txt'),
('en', 'Input', 'commands.input.default.open', 'documents/{swprocessor_software_name_lower}.txt'),
('it', 'Message', 'interface.title.save', 'Salva'),
('en', 'Message', 'interface.title.save', 'Save'),
('it', 'Message', 'interface.description.save', 'Salvare le modifiche a {swprocessor_software_name}?'),
('en', 'Message', 'interface.description.save', 'Save the changes to {swprocessor_software_name}?'),
('it', 'Single', 'interface.string.ok', 'Va bene'),
('en', 'Single', 'interface.string.ok', 'OK'),
('it', 'Error', 'interface.error.notfound', 'File non trovato'),
('en', 'Error', 'interface.error.notfound', 'File not found');
