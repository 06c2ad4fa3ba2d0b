# Sourced by tests/run.sh and example/run.sh: a private MariaDB on 127.0.0.1 in place of SQL Server.
# free_port prints a free loopback port; db_start loads db/*.sql and exports GENERICBL_CONN (the connection string); db_stop stops it and removes its folder.
free_port() {
    python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'
}

db_start() {
    DB_DIR=$(mktemp -d /tmp/genericbl-db.XXXXXX)
    DB_PORT=$(free_port)
    mariadb-install-db --no-defaults --datadir="$DB_DIR/data" --auth-root-authentication-method=normal >"$DB_DIR/install.log" 2>&1 || { cat "$DB_DIR/install.log"; return 1; }
    mariadbd --no-defaults --datadir="$DB_DIR/data" --socket="$DB_DIR/mysql.sock" --pid-file="$DB_DIR/mysql.pid" \
        --bind-address=127.0.0.1 --port="$DB_PORT" --user=root --skip-log-bin >"$DB_DIR/server.log" 2>&1 &
    for _ in $(seq 1 60); do
        mariadb --no-defaults --socket="$DB_DIR/mysql.sock" -uroot -e "select 1" >/dev/null 2>&1 && break
        sleep 0.5
    done
    local here
    here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
    { echo "CREATE DATABASE genericbl; CREATE USER 'genericbl'@'127.0.0.1' IDENTIFIED BY 'genericbl';"
      echo "GRANT ALL ON genericbl.* TO 'genericbl'@'127.0.0.1'; USE genericbl;"
      cat "$here"/schema.sql "$here"/seed.sql; } | mariadb --no-defaults --socket="$DB_DIR/mysql.sock" -uroot || { tail -20 "$DB_DIR/server.log"; return 1; }
    export GENERICBL_CONN="Server=127.0.0.1;Port=$DB_PORT;Database=genericbl;User ID=genericbl;Password=genericbl;AutoEnlist=false;"
}

db_stop() {
    [ -n "${DB_DIR:-}" ] || return 0
    [ -f "$DB_DIR/mysql.pid" ] && kill "$(cat "$DB_DIR/mysql.pid")" 2>/dev/null
    wait 2>/dev/null
    rm -rf "$DB_DIR"
}
