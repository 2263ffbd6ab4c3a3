CREATE DATABASE IF NOT EXISTS raldera;
CREATE USER IF NOT EXISTS 'raldera'@'localhost' IDENTIFIED BY 'raldera';
GRANT ALL PRIVILEGES ON raldera.* TO 'raldera'@'localhost';
USE raldera;
DROP TABLE IF EXISTS sys_param;
CREATE TABLE sys_param (
    param_group VARCHAR(50) NOT NULL,
    param_name VARCHAR(50) NOT NULL,
    param_value VARCHAR(255) NOT NULL DEFAULT ''
);
INSERT INTO sys_param (param_group, param_name, param_value) VALUES
    ('davideum', 'demo', ''),
    ('noshow_author_w', 'noshow_author_win', '');
