/*
 * Stands in for shlwapi.dll (Windows shell helpers) on Linux under Mono, for the window
 * program (003 Win32/Shell/AutoComplete.cs). SHAutoComplete answers S_OK and adds nothing:
 * the shell's auto-completion exists only for native edit boxes.
 */
#include <stdint.h>

intptr_t SHAutoComplete(void *edit, unsigned int flags)
{
	return 0;
}
