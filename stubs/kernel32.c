/* Stand-in for Windows' kernel32 off Windows: only GetVolumeInformation, whose
   serial is the low 32 bits of the file system id of "/" (as `stat -f -c %i /`). */
#include <sys/statvfs.h>

int GetVolumeInformation(const char *root, char *name, unsigned nameSize, unsigned *serial, unsigned *maxLength, unsigned *flags, char *fsName, unsigned fsNameSize)
{
 struct statvfs v;
 if(statvfs("/", &v)!=0)
  return 0;
 *serial=(unsigned)v.f_fsid;
 *maxLength=(unsigned)v.f_namemax;
 *flags=0;
 return 1;
}
