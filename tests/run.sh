#!/bin/bash
# Builds, makes a fresh database, starts the site and checks each job with curl.
cd "$(dirname "$0")/.."
dotnet build -v q || { echo "0 passed, 1 failed"; exit 1; }
service postgresql start
su postgres -c "psql -q" <<'E'
DROP DATABASE IF EXISTS money_maker_internal;
DROP ROLE IF EXISTS money_maker_internal;
CREATE ROLE money_maker_internal LOGIN PASSWORD 'money_maker_internal';
CREATE DATABASE money_maker_internal OWNER money_maker_internal;
E
export PGHOST=127.0.0.1 PGUSER=money_maker_internal PGPASSWORD=money_maker_internal
psql -qf schema.sql
rm -f tests/exceptions.xxp
setsid ./start.sh > /tmp/money_maker_internal.log 2>&1 &
site=$!
disown
H=127.0.0.1:8080 T=$H/tests/Throw.aspx
for i in $(seq 120); do curl -sf -o /dev/null $H/ && break; sleep 1; done
p=0 f=0
check() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
rows() { psql -Atc "SELECT count(*) FROM AppException WHERE $1"; }

[[ $(curl -s $H/) == *'<h1>首页</h1>'* ]]; check "home page"

[ "$(curl -s -o /dev/null -w '%{redirect_url}' "$T?throw=boom")" = "http://$H/Error/500.html" ] \
	&& [ "$(rows "Message = 'boom' AND OcurrTime > localtimestamp - interval '1 minute' AND StrackTrace LIKE '%Page_Load%' AND URL = '/tests/Throw.aspx?throw=boom'")" = 1 ]
check "an error is recorded and sent to the 500 page"

for m in "no connection" "connection lost"; do
	curl -s -o /dev/null -G $T --data-urlencode "throw=$m"
	grep -Pzq "$m\r\n\s+at \S+Page_Load" tests/exceptions.xxp && [ "$(rows "Message = '$m'")" = 0 ]
	check "'$m' is written to exceptions.xxp"
done

[ "$(curl -s -G $T --data-urlencode "msg=a'b\\c\"d"$'\r\n'"e" | tail -6)" = "$(cat <<'E'
<p>[|]</p>
<script language='javascript'>
onload = function() {
	alert('a\'b\\c\"d\r\ne\n\n');
}
</script>
E
)" ] && [[ $(curl -s $T) != *'<script'* ]]
check "AddLoadMessage"

[ "$(curl -s "$T?s=abcdef" | tail -1)" = "<p>[abc...|abc]</p>" ] && [ "$(curl -s "$T?s=abc" | tail -1)" = "<p>[abc|abc]</p>" ] && [ "$(curl -s $T | tail -1)" = "<p>[|]</p>" ]
check "CutStr and CutStrWithoutSP"

A=$H/qwsadmin2008 J=/tmp/money_maker_internal.cookies
post() {
	local page=$(curl -s $A/login.aspx)
	curl -s -c $J $A/login.aspx -d "UserName=$1&Password=$2&Login=1" -w '%{redirect_url}' $(for v in __VIEWSTATE __EVENTVALIDATION; do
		echo --data-urlencode $v=$(echo "$page" | sed -n "s/.*\"$v\" value=\"\([^\"]*\)\".*/\1/p"); done)
}
[ "$(curl -s $A/Default.aspx)" = '<script language="javascript">window.top.location="/qwsadmin2008/login.aspx";</script>' ]
check "the admin home sends a visitor who is not logged in to the login page"
[[ $(curl -s $A/login.aspx) == *'>管理员登录</h1>'* ]]; check "login page title"
[[ $(post "" "") == *"alert('请输入用户名和密码\n\n')"* ]] && [[ $(post admin wrong) == *"alert('用户名或密码错误\n\n')"* ]]
check "login alerts"
[[ $(post admin admin) == *"http://$A/Default.aspx" ]] && grep -q .MONOAUTH $J && [[ $(curl -s -b $J $A/Default.aspx) == *'<h1>管理后台</h1>'* ]]
check "login with the right pair"

kill -- -$site
echo "$p passed, $f failed"
[ $f = 0 ]
