/* Stand-in for the native CapViewResultsToSeaStar.dll, SeaStar's own reader of its binary results: only
   CloseAllSeaStarFile, which every load case change calls. The stand-in opens no result file, so it has
   none to close; results are read by the C# readers of the post files (ToSeaStar, SeaPostFiles). */
void CloseAllSeaStarFile(void)
{
}
