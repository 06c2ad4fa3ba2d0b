#!/usr/bin/env bash
# Builds the library and runs its tests under Mono against a private MariaDB on 127.0.0.1;
# stops what it started and prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
source db/mariadb.sh
MAIL_DIR=$(mktemp -d /tmp/genericbl-mail.XXXXXX)
export GENERICBL_MAILBOX="$MAIL_DIR/mailbox"
export GENERICBL_SMTP_PORT=$(free_port)
/usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$GENERICBL_SMTP_PORT" -c aiosmtpd.handlers.Mailbox "$GENERICBL_MAILBOX" &
SMTP_PID=$!
trap 'kill $SMTP_PID 2>/dev/null; rm -rf "$MAIL_DIR"; db_stop' EXIT
db_start || exit 1
out=$(mktemp)
dotnet test tests/LORVETRO.GenericBL.Tests.csproj 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E "(Passed|Failed)! +- Failed: +[0-9]+, Passed: +[0-9]+" "$out" | tail -1)
passed=$(echo "$line" | sed -E 's/.*Passed: +([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: +([0-9]+),.*/\1/')
rm -f "$out"
echo "${passed:-0} passed, ${failed:-0} failed"
[ -n "$line" ] || rc=1
exit $rc
