/* Stand-in for Windows' user32.dll (the sound device's beep): only MessageBeep,
   which rings the terminal bell. Built as libuser32.so, which Mono loads for user32.dll. */
#include <stdio.h>

int MessageBeep(unsigned int uType)
{
    (void)uType;
    fputs("\a", stderr);
    return 1;
}
