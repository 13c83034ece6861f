#!/usr/bin/env bash
# Builds Reexpediciones and serves it on http://127.0.0.1:8080/ until stopped (Ctrl+C).
#   ./run.sh            install what is missing, build, start PostgreSQL (creating the databases
#                       that are missing), the mail sink, fastcgi-mono-server4 and nginx
#   ./run.sh --fresh    the same on databases created anew
#   ./run.sh --detach   start everything and return (./run.sh --stop stops it); used by ./test.sh
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
DB_USER=reexpediciones
DB_PASSWORD=reexpediciones
DATABASES="sentencias listasacuerdos cedulasprof almacen capacitacion criterios citasenlinea"
FRESH=0
DETACH=0

stop() {
    for name in nginx fastcgi smtp; do
        if [ -f "$RUN/$name.pid" ]; then
            kill "$(cat "$RUN/$name.pid")" 2>/dev/null || true
            rm -f "$RUN/$name.pid"
        fi
    done
}

for arg in "$@"; do
    case "$arg" in
        --fresh) FRESH=1 ;;
        --detach) DETACH=1 ;;
        --stop) stop; exit 0 ;;
        *) echo "usage: $0 [--fresh] [--detach] [--stop]" >&2; exit 2 ;;
    esac
done

install_missing() {
    local missing=""
    for pkg in mono-complete mono-fastcgi-server4 nginx-light python3-aiosmtpd postgresql fonts-lato; do
        dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"
    done
    if [ -n "$missing" ]; then
        echo "Installing:$missing"
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
    fi
}

build() {
    dotnet build src/Reexpediciones.csproj -v q -nologo -clp:NoSummary
}

psql_admin() {
    su postgres -c "psql -v ON_ERROR_STOP=1 -q $*"
}

start_database() {
    pg_ctlcluster 15 main start 2>/dev/null || true
    until su postgres -c "pg_isready -q"; do sleep 1; done
    if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = '$DB_USER'\"" | grep -q 1; then
        psql_admin "-c \"CREATE ROLE $DB_USER LOGIN PASSWORD '$DB_PASSWORD'\""
    fi
    for db in $DATABASES; do
        [ -d "db/$db" ] || continue
        if [ "$FRESH" = 1 ]; then
            psql_admin "-c \"DROP DATABASE IF EXISTS $db WITH (FORCE)\""
        fi
        if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$db'\"" | grep -q 1; then
            psql_admin "-c \"CREATE DATABASE $db OWNER $DB_USER ENCODING 'UTF8' TEMPLATE template0\""
            # dblink: a procedure reads another database's tables, as SQL Server's do by three-part names.
            psql_admin "-d $db -c \"CREATE EXTENSION dblink\""
            for file in stubs/SqlServerOnPostgres/compat.sql db/$db/tables.sql db/$db/procedures.sql db/$db/seed.sql db/identidades.sql; do
                [ -f "$file" ] || continue
                PGPASSWORD=$DB_PASSWORD psql -h 127.0.0.1 -U $DB_USER -d "$db" -v ON_ERROR_STOP=1 -q -f "$file" >/dev/null
            done
        fi
    done
}

start_mail() {
    mkdir -p "$RUN/mail/tmp" "$RUN/mail/new" "$RUN/mail/cur"
    # Debian's python3 (the one python3-aiosmtpd installs into), whatever python3 PATH finds first.
    /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$RUN/mail" >"$RUN/smtp.log" 2>&1 &
    echo $! >"$RUN/smtp.pid"
}

start_web() {
    cat >"$RUN/nginx.conf" <<EOF
daemon off;
pid $RUN/nginx.nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log $RUN/nginx-access.log;
    charset utf-8;
    client_max_body_size 50m;
    client_body_temp_path $RUN/nginx-body;
    fastcgi_temp_path $RUN/nginx-fastcgi;
    proxy_temp_path $RUN/nginx-proxy;
    uwsgi_temp_path $RUN/nginx-uwsgi;
    scgi_temp_path $RUN/nginx-scgi;
    server {
        listen 127.0.0.1:8080;
        root $ROOT/src;
        location / {
            fastcgi_pass 127.0.0.1:9001;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_read_timeout 300;
        }
    }
}
EOF
    MONO_IOMAP=all fastcgi-mono-server4 --applications=/:"$ROOT/src" --socket=tcp:127.0.0.1:9001 \
        >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    nginx -c "$RUN/nginx.conf" >"$RUN/nginx.log" 2>&1 &
    echo $! >"$RUN/nginx.pid"
    for _ in $(seq 1 180); do
        if curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/ | grep -q 200; then
            echo "Serving http://127.0.0.1:8080/"
            return 0
        fi
        sleep 1
    done
    echo "The program did not answer on http://127.0.0.1:8080/; see $RUN/fastcgi.log" >&2
    return 1
}

mkdir -p "$RUN"
# The folders the program writes its PDFs into (git ignores them).
mkdir -p src/Temporal src/Acuses src/Listas
stop
install_missing
# The font that the credentials PDFs name (DIN Pro Light) can't be had: Debian's Lato Light stands in.
mkdir -p src/fonts/DinPro
cp /usr/share/fonts/truetype/lato/Lato-Light.ttf "src/fonts/DinPro/DIN Pro Light.otf"
build
start_database
start_mail
start_web
if [ "$DETACH" = 0 ]; then
    trap 'stop; exit 0' INT TERM
    echo "Press Ctrl+C to stop."
    wait
fi
