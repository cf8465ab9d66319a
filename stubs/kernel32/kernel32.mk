# kernel32 stand-in: LCMapString (ICU, OpenCC) and the window program's kernel calls.
STUBS += $(OUT)/libkernel32.so
$(OUT)/libkernel32.so: kernel32/kernel32.c
	$(CC) $(CFLAGS) $(shell pkg-config --cflags icu-i18n opencc) -o $@ $< $(shell pkg-config --libs icu-i18n opencc) -lpthread
# This file is included first; "make" with no target still builds every stand-in.
