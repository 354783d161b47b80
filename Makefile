all: bin/Setup.exe bin/libole32.so

bin/Interop.Shell32.dll: stubs/Shell32.cs
	mkdir -p bin
	mcs -t:library -out:$@ $<

bin/CustomAction.dll: src/*.cs bin/Interop.Shell32.dll
	mcs -t:library -out:$@ -r:System.Configuration.Install -r:bin/Interop.Shell32.dll src/*.cs

bin/Setup.exe: example/Setup.cs bin/CustomAction.dll
	mcs -out:$@ -r:System.Configuration.Install -r:bin/CustomAction.dll $<

bin/libole32.so: stubs/ole32.c
	mkdir -p bin
	gcc -shared -fPIC -o $@ $< `pkg-config --cflags mono-2`

test: all
	sh tests/run

.PHONY: all test
