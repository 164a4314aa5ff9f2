#!/bin/bash
# Builds the site and serves src/ on 127.0.0.1:PORT (default 8080) until stopped.
set -e
cd "$(dirname "$0")"
port=${1:-8080}
dotnet build src -v q -nologo
[ -f src/App_Data/Database1.sqlite ] || sqlite3 src/App_Data/Database1.sqlite < src/App_Data/schema.sql
run=$(mktemp -d)
cat > $run/nginx.conf <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  client_body_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    root $PWD/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
CONF
LD_LIBRARY_PATH=$PWD/src/bin fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:$((port + 1)) &
mono=$!
nginx -c $run/nginx.conf &
nginx=$!
trap 'kill $mono $nginx; rm -rf $run' EXIT
trap exit INT TERM
wait
