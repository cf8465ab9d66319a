# shell32 stand-in: SHFileOperation and the window program's shell calls.
STUBS += $(OUT)/libshell32.so
$(OUT)/libshell32.so: shell32/shell32.c
	$(CC) $(CFLAGS) -o $@ $<
