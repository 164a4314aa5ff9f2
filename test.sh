#!/bin/bash
# Builds and starts the site on a port of its own, checks its jobs with curl, then stops it.
cd "$(dirname "$0")"
url=http://127.0.0.1:8090
./start.sh 8090 &
site=$!
trap 'kill $site' EXIT
for i in $(seq 120); do [ "$(curl -s -o /dev/null -w '%{http_code}' $url/)" = 200 ] && break; sleep 1; done
pass=0 fail=0
check() { local name=$1; shift; if "$@"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $name"; fi; }
has() { grep -q "$1" <<<"$page"; }
get() { page=$(curl -sfL "$@"); }

get $url/; check "home page" has "<h1>Blood Donation"
get $url/Home/faq; check "faq page" has "<h1>FAQ"
get $url/Home/contact; check "contact page" has "<h1>Contact"
get $url/Home/Admin; check "admin page" has "<h1>Admin"
page=$(curl -s $url/api/values); check "web api route" has "No HTTP resource was found"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
