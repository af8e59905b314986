/* Stand-in for Windows' user32.dll and winmm.dll, the host of the AMIGO intro:
   a plain stand-in so the program's window modes run unchanged under Mono on Linux
   (mapped by the <dllmap> entries in AMIGO.exe.config). No window or audio work here:
   GetDC hands back a non-zero token (Present draws through the form under Mono),
   and waveOutOpen reports that no audio device is present, so the intro runs silent,
   timed by its stopwatch. */
#include <stdint.h>

#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NODRIVER 6

/* user32 */
void *GetDC(void *hwnd) { return hwnd ? hwnd : (void *)1; }
int SetProcessDPIAware(void) { return 1; }

/* winmm */
int timeBeginPeriod(unsigned p) { return 0; }
int waveOutOpen(void **h, int dev, const void *fmt, intptr_t cb, intptr_t inst, int fl) { if (h) *h = 0; return MMSYSERR_NODRIVER; }
int waveOutPrepareHeader(void *h, void *hdr, int sz) { return MMSYSERR_INVALHANDLE; }
int waveOutWrite(void *h, void *hdr, int sz) { return MMSYSERR_INVALHANDLE; }
int waveOutUnprepareHeader(void *h, void *hdr, int sz) { return MMSYSERR_INVALHANDLE; }
int waveOutGetPosition(void *h, void *t, int sz) { return MMSYSERR_INVALHANDLE; }
int waveOutReset(void *h) { return MMSYSERR_INVALHANDLE; }
int waveOutClose(void *h) { return MMSYSERR_INVALHANDLE; }
