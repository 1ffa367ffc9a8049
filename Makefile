# Build, test and start the program here, under Mono, with the stand-ins of stubs/.
STUBS = $(CURDIR)/stubs
STANDINS = LD_PRELOAD=$(STUBS)/libkernel32.so PATH=$(STUBS):$$PATH
REGISTRY ?= $(CURDIR)/registry
DEVICES ?= $(STUBS)/devices.txt

build: $(STUBS)/libkernel32.so
	dotnet build src

$(STUBS)/libkernel32.so: $(STUBS)/kernel32.c
	gcc -shared -fPIC -o $@ $<

test: $(STUBS)/libkernel32.so
	xvfb-run -a -s "-screen 0 1280x1024x24" env $(STANDINS) MONO_REGISTRY_PATH=$$(mktemp -d) dotnet test tests

run: build
	env $(STANDINS) MONO_REGISTRY_PATH=$(REGISTRY) PNP_DEVICES_FILE=$(DEVICES) mono src/bin/Debug/net48/SignalAmplifier.exe

.PHONY: build test run
