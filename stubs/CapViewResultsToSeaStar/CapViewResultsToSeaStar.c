/* Stand-in for the native CapViewResultsToSeaStar.dll, SeaStar's own reader of its binary results: only
   CloseAllSeaStarFile, which every load case change calls, and SetLoadcase, which ToSeaStar calls before
   it reads results of the load case. The stand-in opens no result file, so it has none to close and no
   load case to set; results are read by the C# readers of the post files (ToSeaStar, SeaPostFiles). */
void CloseAllSeaStarFile(void)
{
}

void SetLoadcase(const char *loadCasePath, int *length)
{
}
