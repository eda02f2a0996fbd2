/* Stand-in for Windows' winspool.drv, which Mono on Linux lacks: SetDefaultPrinter does
 * nothing and reports success, so the program goes on to print to the printer it names. */
int SetDefaultPrinter(const char *pszPrinter) { return 1; }     /* TRUE */
