SRC := $(shell find src -name '*.cs')

src/bin/PaymentGateway.dll: $(SRC)
	mkdir -p src/bin src/App_Data
	mcs -t:library -r:System.Web -out:$@ $(SRC)

start: src/bin/PaymentGateway.dll
	nginx -p . -c nginx.conf & fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000

test: src/bin/PaymentGateway.dll
	bash tests/run.sh

.PHONY: start test
