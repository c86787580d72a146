#!/usr/bin/env bash
# Installs Debian's mariadb-server when missing, starts it, makes the database and user that the
# stand-in SQLHandler connects to by default, and loads sql/SlickMesh.sql. Safe to run again.
set -eu
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS slickmesh;
CREATE USER IF NOT EXISTS 'slickmesh'@'localhost' IDENTIFIED BY 'slickmesh';
GRANT ALL ON slickmesh.* TO 'slickmesh'@'localhost';
SQL
mariadb slickmesh < sql/SlickMesh.sql
