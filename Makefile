R = -r:System.Windows.Forms,System.Drawing

Lormebex.exe: src/*.cs
	mcs -t:winexe -out:$@ $R src/*.cs

test: Lormebex.exe
	mcs -t:library -out:Tests.dll -pkg:nunit -r:Lormebex.exe $R tests/*.cs
	nunit-console Tests.dll
