#!/usr/bin/env bash
# Builds and runs the site on http://127.0.0.1:8080/ (Mono ASP.NET behind nginx, MariaDB).
#   ./site.sh start   builds and serves the site until stopped (Ctrl-C)
#   ./site.sh test    builds, starts the site, runs tests/test_site.py and stops it
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=/tmp/projeto-site
missing=$(for p in mono-devel mono-fastcgi-server4 nginx-light mariadb-server; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$missing" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build PROJETO.csproj -c Release -nologo -v q
[ -d web/node_modules/sweetalert ] || npm install --prefix web --no-save --no-package-lock sweetalert@2.1.2
service mariadb start
mysql -uroot < db/schema.sql

mkdir -p $RUN
cat > $RUN/nginx.conf <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  server {
    listen 127.0.0.1:8080;
    root "$ROOT/web";
    location = / { rewrite ^ /Default.aspx last; }
    location / {
      fastcgi_pass 127.0.0.1:9123;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
fastcgi-mono-server4 "/applications=/:$ROOT/web" /socket=tcp:127.0.0.1:9123 > $RUN/mono.log 2>&1 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ "${1:-start}" = test ]; then
  nginx -c $RUN/nginx.conf &
  python3 tests/test_site.py
else
  echo "Serving http://127.0.0.1:8080/"
  nginx -c $RUN/nginx.conf
fi
