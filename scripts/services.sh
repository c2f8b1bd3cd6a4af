#!/bin/bash
# services.sh start|stop: the servers the program and its tests use on this machine.
#   MariaDB on 127.0.0.1:3306, user daolite, password daolite (Debian's mariadb-server);
#   the SMTP stand-in of stubs/smtp on localhost:587.
# Their files stay in $DAOLITE_RUN_DIR (default /tmp/daolite); each is stopped by its PID.
dir=${DAOLITE_RUN_DIR:-/tmp/daolite}
root=$(cd "$(dirname "$0")/.." && pwd)
running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }
case "$1" in
start)
  mkdir -p "$dir"
  if ! running "$dir/mariadb.pid"; then
    [ -d "$dir/mysql" ] || mariadb-install-db --no-defaults --user=root --datadir="$dir/mysql" --skip-test-db > "$dir/mariadb-install.log" 2>&1
    mariadbd --no-defaults --user=root --datadir="$dir/mysql" --socket="$dir/mysql.sock" --port=3306 \
      --bind-address=127.0.0.1 > "$dir/mariadb.log" 2>&1 &
    echo $! > "$dir/mariadb.pid"
    for i in $(seq 100); do mariadb-admin --socket="$dir/mysql.sock" ping >/dev/null 2>&1 && break; sleep 0.2; done
    mariadb --socket="$dir/mysql.sock" -e "CREATE USER IF NOT EXISTS 'daolite'@'%' IDENTIFIED BY 'daolite';
      GRANT ALL ON *.* TO 'daolite'@'%';" || exit 1
  fi
  if ! running "$dir/smtp.pid"; then
    bash "$root/stubs/smtp/start-smtp.sh" > "$dir/smtp.pid" || exit 1
  fi
  ;;
stop)
  for p in smtp mariadb; do
    if running "$dir/$p.pid"; then kill "$(cat "$dir/$p.pid")"; fi
    rm -f "$dir/$p.pid"
  done
  ;;
*)
  echo "usage: $0 start|stop"; exit 2 ;;
esac
