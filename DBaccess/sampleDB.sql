-- 在庫データベース（テストの接続文字列のユーザーで使う）
CREATE DATABASE IF NOT EXISTS sampleDB;
CREATE TABLE IF NOT EXISTS sampleDB.zaikoTable (
  syohinID INT PRIMARY KEY,
  syohinName VARCHAR(50),
  zaiko INT
);
CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY '<password>';
GRANT ALL ON sampleDB.* TO 'sa'@'localhost';
