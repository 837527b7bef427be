#!/bin/bash
# 必要なパッケージを入れ、MariaDB を起動してスキーマを読み込み、ビルドしてテストします
set -e
cd "$(dirname "$0")"
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete nunit-console nupkg-nunit.2.6.4 mariadb-server
service mariadb start
mysql < DBaccess/sampleDB.sql
dotnet build src/DBaccesstest.csproj
nunit-console src/bin/Debug/net48/DBaccesstest.dll
