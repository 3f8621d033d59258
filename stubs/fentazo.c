/* Stand-in for fentazo.dll, the hook library of a game client that can't be had here. It hooks
   nothing: each call appends one line with its name and arguments to fentazo.log in the working
   folder, so a run shows what the program handed on. */
#include <stdio.h>

static void bor_log(const char *line, int a, int b, int c)
{
    FILE *f = fopen("fentazo.log", "a");
    if (f == NULL)
        return;
    fprintf(f, line, a, b, c);
    fclose(f);
}

void bor_install(unsigned char BoRST, int CorX, int CorY)
{
    bor_log("bor_install %d %d %d\n", BoRST, CorX, CorY);
}

void bor_uninstall(unsigned char BoRST)
{
    bor_log("bor_uninstall %d\n", BoRST, 0, 0);
}

void bor_Set_Keys(unsigned char BoRST, unsigned char Key1, unsigned char Key2)
{
    bor_log("bor_Set_Keys %d %d %d\n", BoRST, Key1, Key2);
}
