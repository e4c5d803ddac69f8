#!/bin/sh
# Starts the PELBEZA member web site on http://127.0.0.1:8080/ :
# PostgreSQL (schema loaded when the database is empty), mono-fastcgi-server4 on tcp:127.0.0.1:9000, nginx on 127.0.0.1:8080.
# "start-site.sh stop" stops the two web servers again.
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=/tmp/pelbeza-site
mkdir -p $RUN

if [ "$1" = stop ]; then
	[ -f $RUN/nginx.pid ] && kill $(cat $RUN/nginx.pid) 2>/dev/null
	[ -f $RUN/mono.pid ] && kill $(cat $RUN/mono.pid) 2>/dev/null
	rm -f $RUN/nginx.pid $RUN/mono.pid
	exit 0
fi

[ -f "$HERE/src/bin/PELBEZAMemberWeb.dll" ] || { echo "build first: dotnet build $HERE/PELBEZAMemberWeb.csproj" >&2; exit 1; }

pg_ctlcluster 15 main start >/dev/null 2>&1
TABLES=$(PGPASSWORD=pelbeza psql -h 127.0.0.1 -U pelbeza -d pelbeza -tAc "select count(*) from information_schema.tables where table_schema='public'") || exit 1
if [ "$TABLES" = 0 ]; then
	sh "$HERE/../002_PELBEZAMemberDAL/db/load.sh" || exit 1
fi

if ! [ -f $RUN/mono.pid ] || ! kill -0 $(cat $RUN/mono.pid) 2>/dev/null; then
	nohup fastcgi-mono-server4 /applications=/:"$HERE/src/" /socket=tcp:127.0.0.1:9000 \
		/logfile=$RUN/mono.log /loglevels=Standard >$RUN/mono.out 2>&1 </dev/null &
	echo $! > $RUN/mono.pid
fi
if ! [ -f $RUN/nginx.pid ] || ! kill -0 $(cat $RUN/nginx.pid) 2>/dev/null; then
	nginx -p "$HERE/" -c nginx-site.conf || exit 1
fi

# wait until the site answers (the first request compiles the pages)
i=0
until curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/Login.aspx; do
	i=$((i+1)); [ $i -ge 60 ] && { echo "site did not come up, see $RUN/" >&2; exit 1; }
	sleep 1
done
echo "PELBEZA member site: http://127.0.0.1:8080/"
