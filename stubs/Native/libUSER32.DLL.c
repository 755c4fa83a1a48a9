/* The same user32.dll stand-in for the spelling [DllImport("USER32.DLL")]: Mono, on a
   case-sensitive file system, looks for libUSER32.DLL.so. */
#include "libuser32.c"
