# user32 stand-in: the window program's message, window style and hook calls.
STUBS += $(OUT)/libuser32.so
$(OUT)/libuser32.so: user32/user32.c
	$(CC) $(CFLAGS) -o $@ $<
