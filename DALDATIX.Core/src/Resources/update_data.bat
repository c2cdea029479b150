@echo off
rem Loads the SFM update package on the database server: update_data.bat user/password@db
rem The package folder becomes the Oracle directory UPDATES_DIRECTORY that update_data.sql reads from.
cd /d "%~dp0"
(echo CREATE OR REPLACE DIRECTORY UPDATES_DIRECTORY AS '%CD%';& echo @update_data.sql) | sqlplus -S %1
