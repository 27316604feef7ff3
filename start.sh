#!/usr/bin/env bash
# Starts the built site (see README) on http://127.0.0.1:$PORT/ : nginx in front of Mono's FastCGI server.
# Settings: PORT (default 8080), SITE_DIR (default ./site), RUN_DIR (nginx files and logs, default ./run/$PORT).
# A mail server (Debian's python3-aiosmtpd) on port PORT+2 keeps the site's mail in RUN_DIR/mail (a Maildir).
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
SITE_DIR=$(cd "${SITE_DIR:-$ROOT/site}" && pwd)
RUN_DIR=${RUN_DIR:-$ROOT/run/$PORT}
FCGI_PORT=$((PORT + 1))
MAIL_PORT=$((PORT + 2))
mkdir -p "$RUN_DIR/logs" "$RUN_DIR/temp"
RUN_DIR=$(cd "$RUN_DIR" && pwd)

cat > "$RUN_DIR/nginx.conf" <<CONF
worker_processes 1;
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/logs/error.log;
events { worker_connections 64; }
http {
    access_log $RUN_DIR/logs/access.log;
    client_body_temp_path $RUN_DIR/temp/body;
    fastcgi_temp_path $RUN_DIR/temp/fastcgi;
    proxy_temp_path $RUN_DIR/temp/proxy;
    uwsgi_temp_path $RUN_DIR/temp/uwsgi;
    scgi_temp_path $RUN_DIR/temp/scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE_DIR;
        location / {
            index default.aspx Default.aspx;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF

cat > "$SITE_DIR/App_Data/smtp.config" <<CONF
<smtp from="webmaster@localhost" deliveryMethod="Network"><network host="127.0.0.1" port="$MAIL_PORT" /></smtp>
CONF

trap 'kill $(jobs -p) 2>/dev/null' EXIT INT TERM
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:$MAIL_PORT -c aiosmtpd.handlers.Mailbox "$RUN_DIR/mail" &
cd "$SITE_DIR"
MONO_IOMAP=all fastcgi-mono-server4 --applications=/:"$SITE_DIR" --socket=tcp:127.0.0.1:$FCGI_PORT &
nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR" -g 'daemon off;' &
echo "Site: http://127.0.0.1:$PORT/"
wait
