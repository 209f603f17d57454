#!/usr/bin/env bash
# Starts the web service as the README does and calls it through http://localhost:8080: SOAP
# CreateDemoData, then GetOnePage must answer rows of that table; the client's host page is served.
set -u
cd "$(dirname "$0")/../MappingDataEditor.Web"
mkdir -p obj
./start.sh > obj/start.log 2>&1 &
start=$!
stop() { pkill -TERM -f "/applications=/:$PWD" ; wait $start; }
trap stop EXIT

soap() {
	curl -s -m 120 -H 'Content-Type: text/xml; charset=utf-8' -H "SOAPAction: \"http://tempuri.org/IDataService/$1\"" \
		--data "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><$1 xmlns=\"http://tempuri.org/\">$2</$1></s:Body></s:Envelope>" \
		http://localhost:8080/DataService.svc
}

for i in $(seq 60); do
	curl -s -o /dev/null -f http://localhost:8080/DataService.svc && break
	sleep 2
done
passed=0 failed=0
check() { if [ "$2" -gt 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi; }

soap CreateDemoData "" > /dev/null
check "GetOnePage returns the demo rows" "$(soap GetOnePage '<pStart>1000</pStart><pLength>2</pLength>' | grep -c '<d4p1:Field1>F1 01000</d4p1:Field1><d4p1:Field2>F2 01000')"
check "the host page loads the client" "$(curl -s http://localhost:8080/MappingDataEditorTestPage.html | grep -c 'ClientBin/MappingDataEditor.xap')"
echo "web host: $passed passed, $failed failed"
[ "$failed" -eq 0 ]
