/* Stand-in for winmm.dll's PlaySound (the stage bells): plays nothing and reports success.
   Built as libwinmm.so beside MDS7.exe, where Mono finds it for [DllImport("winmm.dll")]. */
int PlaySound(const void *sound, void *module, int flags) { return 1; }
