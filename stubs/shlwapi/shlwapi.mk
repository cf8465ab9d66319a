# shlwapi stand-in: SHAutoComplete for the window program.
STUBS += $(OUT)/libshlwapi.so
$(OUT)/libshlwapi.so: shlwapi/shlwapi.c
	$(CC) $(CFLAGS) -o $@ $<
