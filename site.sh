#!/usr/bin/env bash
# The GCM reports site on this machine.
#   ./site.sh start   builds the site and serves it on http://127.0.0.1:$PORT/ (8080) until stopped
#   ./site.sh test    builds and starts it, runs the tests in tests/, then stops what it started
# MariaDB is started when it is not running; the gcm database, its user and schema are created.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
run=$root/run
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
started=()

stop() {
  for pid in "${started[@]}"; do kill "$pid" 2>/dev/null || true; done
  if [ -n "${started_mariadb:-}" ]; then mariadb-admin shutdown || true; fi
}
trap stop EXIT

start_database() {
  if ! mariadb -e 'SELECT 1' >/dev/null 2>&1; then
    mysqld_safe >/dev/null 2>&1 &
    started_mariadb=1
    for _ in $(seq 60); do mariadb -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
  fi
  mariadb -e "CREATE DATABASE IF NOT EXISTS gcm;
    CREATE USER IF NOT EXISTS 'gcm'@'localhost' IDENTIFIED BY 'gcm'; GRANT ALL ON gcm.* TO 'gcm'@'localhost';
    CREATE USER IF NOT EXISTS 'gcm'@'127.0.0.1' IDENTIFIED BY 'gcm'; GRANT ALL ON gcm.* TO 'gcm'@'127.0.0.1';"
  mariadb gcm < src/App_Data/gcm.sql
}

start_site() {
  dotnet build site.csproj -nologo -v q
  mkdir -p "$run"
  cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $root/src\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
EOF
  fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" > "$run/fastcgi.log" 2>&1 &
  started+=($!)
  nginx -c "$run/nginx.conf" -p "$run" &
  started+=($!)
  # The first request compiles the site.
  for _ in $(seq 120); do
    curl -sf -o /dev/null "http://127.0.0.1:$PORT/Login.aspx" && return
    sleep 1
  done
  echo "the site did not answer on port $PORT" >&2
  return 1
}

start_database
start_site
case "${1:-}" in
  start) echo "serving http://127.0.0.1:$PORT/ (Ctrl+C stops it)"; wait ;;
  test) SITE_URL="http://127.0.0.1:$PORT" dotnet test tests ;;
  *) echo "usage: $0 start|test" >&2; exit 2 ;;
esac
