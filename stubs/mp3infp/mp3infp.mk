# mp3infp stand-in: audio files' types, tags and properties for the media plug-in, through libtag.
STUBS += $(OUT)/Plugins/libmp3infp.so
$(OUT)/Plugins/libmp3infp.so: mp3infp/mp3infp.c
	@mkdir -p $(@D)
	$(CC) $(CFLAGS) -o $@ $< -ltag_c
# A plain "make" builds every stand-in, not only the first rule the included files give.
