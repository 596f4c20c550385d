#!/bin/bash
# Starts one program of Agenda Comercial with what it needs: ./run.sh <db|admin|sender|subscriptor|masters|outlook>
set -e
cd "$(dirname "$0")"
ROOT=$PWD
DB_DIR=${AGENDA_DB_DIR:-/tmp/agendacomercial-db}
SQL="mariadb --no-defaults --socket=$DB_DIR/sock -uroot"
MASTERS_DIR=$DB_DIR/masters
MASTERS_CONF=$ROOT/008_getMasters/nginx.conf
MASTERS_ADDR=$(grep -o 'listen [0-9.:]*' "$MASTERS_CONF" | cut -d' ' -f2)
MASTERS_URL=http://$MASTERS_ADDR/MasterWS.asmx

build() {
	[ -n "$AGENDA_NO_BUILD" ] || dotnet build -v q -nologo AgendaComercial.sln >/dev/null
}

# MariaDB privado en 127.0.0.1:3307 (en lugar de SQL Server) con el esquema cargado
db() {
	if [ -S "$DB_DIR/sock" ] && $SQL -e "select 1" >/dev/null 2>&1; then return; fi
	mkdir -p "$DB_DIR"
	[ -d "$DB_DIR/data/mysql" ] || mariadb-install-db --no-defaults --datadir="$DB_DIR/data" --user=root --auth-root-authentication-method=socket --skip-test-db >/dev/null
	mariadbd --no-defaults --datadir="$DB_DIR/data" --socket="$DB_DIR/sock" --pid-file="$DB_DIR/pid" \
		--port=3307 --bind-address=127.0.0.1 --user=root --log-error="$DB_DIR/error.log" &
	for i in $(seq 60); do $SQL -e "select 1" >/dev/null 2>&1 && break; sleep 0.5; done
	$SQL -e "CREATE DATABASE IF NOT EXISTS AgendaComercial; CREATE USER IF NOT EXISTS 'agenda'@'%' IDENTIFIED BY 'agenda'; GRANT ALL ON AgendaComercial.* TO 'agenda'@'%';"
	if [ -z "$($SQL -N -e "show tables" AgendaComercial)" ]; then $SQL AgendaComercial < 007_RepositoryConnector/src/Repository/Repository.sql; fi
	echo "MariaDB en 127.0.0.1:3307 (datos en $DB_DIR)"
}

stop_db() {
	[ -f "$DB_DIR/pid" ] && kill "$(cat "$DB_DIR/pid")" 2>/dev/null && while [ -f "$DB_DIR/pid" ]; do sleep 0.2; done || true
}

# Administrador (003): alta de una cita en la cola de un buzón; necesita la BD
admin() {
	build
	db
	mono 003_Administrador/bin/Debug/net48/AgeComAdministrador.exe
}

# Servicio web getMasters (en lugar de IIS): fastcgi-mono-server4 detrás de nginx, solo en 127.0.0.1
masters_start() {
	build; db
	mkdir -p "$MASTERS_DIR/tmp"
	fastcgi-mono-server4 /applications=/:"$ROOT/008_getMasters/src/getMasters/" \
		/socket=tcp:"$(grep -o 'fastcgi_pass [0-9.:]*' "$MASTERS_CONF" | cut -d' ' -f2)" >"$MASTERS_DIR/fastcgi.log" 2>&1 9>&- &
	echo $! >"$MASTERS_DIR/fastcgi.pid"
	nginx -p "$MASTERS_DIR/" -c "$MASTERS_CONF" 9>&-
	# la primera petición compila el sitio: se espera a que el WSDL responda
	for i in $(seq 120); do
		{ printf 'GET /MasterWS.asmx?wsdl HTTP/1.0\r\n\r\n' >&3; grep -q '^HTTP/1.. 200' <&3; } 3<>"/dev/tcp/${MASTERS_ADDR/://}" 2>/dev/null && break
		sleep 0.5
	done
	echo "getMasters en $MASTERS_URL (WSDL: $MASTERS_URL?wsdl)"
}

masters_stop() {
	for f in "$MASTERS_DIR/nginx.pid" "$MASTERS_DIR/fastcgi.pid"; do
		[ -f "$f" ] || continue
		local pid=$(cat "$f")
		kill "$pid" 2>/dev/null; while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
		rm -f "$f"
	done
}

masters() {
	masters_start
	trap masters_stop EXIT
	echo "Ctrl+C para parar el servicio"
	wait
}

# Impresora por defecto (en lugar de la de Windows): CUPS con la impresora PDF de cups-pdf; los PDF quedan en ~/PDF/
printer() {
	if ! lpstat -r 2>/dev/null | grep -q 'scheduler is running'; then
		cupsd 9>&-
		for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q 'scheduler is running' && break; sleep 0.5; done
	fi
	lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
	lpadmin -d PDF
	echo "Impresora por defecto: PDF (los documentos impresos quedan en ~/PDF/)"
}

# Servicio Windows (005/006) bajo mono-service, en primer plano; se para con kill del pid del fichero de bloqueo.
# Exchange es el sustituto (stubs/ExchangeServer), con su almacén en $AGENDA_EXCHANGE_DIR (por defecto /tmp/agendacomercial-exchange).
run_service() {
	build
	db
	mkdir -p /tmp/agendacomercial-logs
	echo "$2 en marcha (log en /tmp/agendacomercial-logs, parar con: kill \$(cat $3))"
	mono-service --no-daemon -d:"$ROOT/$1/bin/Debug/net48" -l:"$3" "$2.exe"
}

# Outlook (el host que lo sustituye) con el complemento 004 cargado; necesita la BD y el servicio de maestros.
# El host carga el complemento de la salida de 004 y usa AgendaComercial_AddIn.dll.config como su configuración.
outlook() {
	masters_start
	trap masters_stop EXIT
	printer
	if [ -n "$DISPLAY" ]; then mono stubs/Outlook/Host/bin/Debug/net48/OutlookHost.exe; else xvfb-run -a -s "-screen 0 1600x1200x24" mono stubs/Outlook/Host/bin/Debug/net48/OutlookHost.exe; fi
}

case "$1" in
	db) db ;;
	stop-db) stop_db ;;
	admin) admin ;;
	masters) masters ;;
	masters-start) masters_start ;;
	masters-stop) masters_stop ;;
	printer) printer ;;
	outlook) outlook ;;
	sender) run_service 005_ExchangeSender ExchangeSender /tmp/agendacomercial-sender.lock ;;
	subscriptor) run_service 006_ExchangeSubscriptor ExchangeSubscriptor /tmp/agendacomercial-subscriptor.lock ;;
	*) echo "uso: $0 <db|stop-db|admin|sender|subscriptor|masters|masters-start|masters-stop|printer|outlook>"; exit 2 ;;
esac
