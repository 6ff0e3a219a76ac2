#!/usr/bin/env bash
# Starts the site as `make start` does, posts to the page as a gateway would and checks what it shows and logs.
set -m
make -s start > /dev/null 2>&1 &
host=$!
trap 'kill -- -$host' EXIT
url=http://127.0.0.1:8080/PaymentGateway/BackOfficePage.aspx
for i in $(seq 60); do
    [ "$(curl -s -o /dev/null -w '%{http_code}' $url)" = 200 ] && break
    sleep 1
done
passed=0 failed=0
result() {
    if [ "$1" = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $2"; fi
}

page=$(curl -s $url --data-urlencode 'XML=<Root ClientCode="A&amp;B" RefrenceNo="1&lt;2"/>')
grep -qF 'id="txtClientCode" type="text" value="A&amp;B"' <<< "$page" &&
grep -qF 'id="txtSerialNo" type="text" value="1&lt;2"' <<< "$page" &&
grep -qF 'value="&lt;ClientCode>A&amp;amp;B&lt;/ClientCode>&lt;RefrenceNo>1&amp;lt;2&lt;/RefrenceNo>"' <<< "$page"
result $? "posted XML: boxes and escaped fragment"

field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
page=$(curl -s $url --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" \
    -d txtClientCode=typed --data-urlencode 'XML=<Root ClientCode="other"/>')
grep -qF 'id="txtClientCode" type="text" value="typed"' <<< "$page"
result $? "postback keeps the typed box"

log=src/App_Data/PG.log
before=$(grep -c Page_Load $log 2>/dev/null)
page=$(curl -s -w 'status %{http_code}' -d x=1 $url)
grep -qF 'id="txtClientCode" type="text" />' <<< "$page" && grep -qF 'status 200' <<< "$page" &&
[ "$(grep -c Page_Load $log)" -gt "${before:-0}" ]
result $? "missing XML: page renders empty and PG.log gains a line"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
