/* Stand-in for the licence library trialLs.dll, built as libtrialLs.so off Windows.
   It always refuses: no licence is found and no registration succeeds. */
int CheckLic(int cd)
{
    return -1;
}

int WriteLic(int v1, int v2)
{
    return 0;
}
