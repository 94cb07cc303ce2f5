/* Stand-in for the OCR engine's native FREngine.dll, which cannot be had. EngineLoader loads it
 * by path next to OCR.exe and binds these three exports. The licence check stays in force: no
 * licence is made here, so GetEngineObject always refuses with a failing HRESULT and hands back no
 * engine; EngineLoader then frees the library and the form shows the error. */
#include <stdint.h>

#define COR_E_SECURITY ((int32_t)0x8013150A) /* shown by Mono as "A security error has been detected." */

int32_t GetEngineObject(const uint16_t *devSN, const uint16_t *reserved1, const uint16_t *reserved2, void **engine)
{
    (void)devSN; (void)reserved1; (void)reserved2;
    if (engine) *engine = 0;
    return COR_E_SECURITY;
}

int32_t DeinitializeEngine(void) { return 0; }

int32_t DllCanUnloadNow(void) { return 0; /* S_OK: no engine object is alive */ }
