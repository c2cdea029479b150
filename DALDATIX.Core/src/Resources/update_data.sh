#!/bin/sh
# Загрузка пакета обновлений АРМ СФМ на сервере БД: ./update_data.sh пользователь/пароль@база
# Каталог пакета становится каталогом Oracle UPDATES_DIRECTORY, из которого update_data.sql читает файлы.
cd "$(dirname "$0")" || exit 1
sqlplus -S "$1" <<EOSQL
CREATE OR REPLACE DIRECTORY UPDATES_DIRECTORY AS '$(pwd)';
@update_data.sql
EOSQL
