using System.Runtime.InteropServices;

namespace KoDrawLib
{
    /// <summary>
    /// Dispatch interface of the KoDraw control, with the methods the program calls through
    /// AxKoDrawLib.AxKoDraw. Arguments that carry native addresses are passed as int, as the
    /// program casts them.
    /// </summary>
    [ComImport()]
    [Guid("5E1E0F3A-2B7C-4F55-9C43-6A0D8E1C2B71")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DKoDraw
    {
        void KoInit();
        void KoNewDocument([MarshalAs(UnmanagedType.BStr)] string filePath, int zoom);
        void KoSaveFile([MarshalAs(UnmanagedType.BStr)] string filePath, int quality);
        int KoCheckModify();
        void KoSetFunctionMode(int mode);
        void KoSetEntityType(int entityType);
        void KoSetParam(int arg, int index, int value);
        void KoGetParam(int arg, int lParam);
        void KoGetFont(int component, int lpLogFont);
        void KoSetEarseType(int earseType);
        void KoUseTool(int tool);
        void KoApplyEffect(int effect, int value1, int value2, int range);
        void KoCanvasZoom(int zoom, int zoomBase);
        void KoCanvasRotate(float degree);
        void KoFlip(int direction);
        void KoCrop(int x, int y, int w, int h);
        void KoCrop2(int x, int y, int w, int h, [MarshalAs(UnmanagedType.BStr)] string filePath);
        void KoEntityOperate(int op, int param);
        void KoInsert(int insertType, [MarshalAs(UnmanagedType.BStr)] string filePath);
        void KoSetFullScreen(int full);
        void KoSetLanguageFile([MarshalAs(UnmanagedType.BStr)] string iniPath);
        void KoAddDemarcate(int tagId, int tipId, float measureSize, int p4, int measureUnit, [MarshalAs(UnmanagedType.BStr)] string tagName);
        void KoSetDemarcate(int id);
        void KoRemoveDemarcate(int id);
        [return: MarshalAs(UnmanagedType.BStr)]
        string KoGetDemarcate();
    }

    /// <summary>
    /// Values follow the program's own numbering of the control in 001_Veltetec/src/oDraw.cs:
    /// EFunctionMode (efDraw 0, efModifyReSize 1, efMoveScreen 6) and the raw 0/6 MainForm passes.
    /// </summary>
    public enum KoFunctionMode
    {
        KOMOUSEFUNCTION_DRAW = 0,
        KOMOUSEFUNCTION_PEN = 0,
        KOMOUSEFUNCTION_SELECT = 1,
        KOMOUSEFUNCTION_MOVE = 6
    }

    /// <summary>
    /// Values are the EEntityType positions of oDraw.cs; the measuring ones (48-59) are the
    /// "type=NN" codes that MainForm.CutStr reads.
    /// </summary>
    public enum KoEntityType
    {
        KOENTITY_RIGHTTRIANGLE = 25,
        KOENTITY_ELLIPSE = 26,
        KOENTITY_CROSS = 27,
        KOENTITY_CYLINDER = 28,
        KOENTITY_CUBE = 29,
        KOENTITY_POINTLIGHT = 30,
        KOENTITY_FOLDINGANGLE = 31,
        KOENTITY_SMILEFACE = 32,
        KOENTITY_CONCENTRICCIRCLES = 33,
        KOENTITY_INHIBIT = 34,
        KOENTITY_HOLLOWARC = 35,
        KOENTITY_HEART = 36,
        KOENTITY_LIGHTNING = 37,
        KOENTITY_STRING = 38,
        KOENTITY_MOON = 39,
        KOENTITY_VIRTUALLINE = 48,
        KOENTITY_RECTANGLE = 49,
        KOENTITY_ELLIPSE_CALC = 50,
        KOENTITY_CIRCLE = 51,
        KOENTITY_ARCCALC = 52,
        KOENTITY_POLYGON = 53,
        KOENTITY_FOLD = 54,
        KOENTITY_SCALE = 55,
        KOENTITY_ANGLE = 56,
        KOENTITY_ANGLECALC = 57,
        KOENTITY_CENTERDIST = 58,
        KOENTITY_PARALLELDIST = 59,
        KOEUTITY_INEQUALITY = 60,
        KOERNTITY_ALBEQUATION = 61
    }

    /// <summary>
    /// Values are the EEntityOperator positions of oDraw.cs.
    /// </summary>
    public enum KoEntityOperate
    {
        KOEOP_COPY = 4,
        KOEOP_CUT = 5,
        KOEOP_PASTE = 6,
        KOEOP_UNDO = 16,
        KOEOP_REDO = 17
    }

    /// <summary>
    /// Values are the eToolType positions of oDraw.cs.
    /// </summary>
    public enum KoUseTool2
    {
        KOTOOL2_45SET = 4,
        KOTOOL2_30SET = 5,
        KOTOOL2_RULE = 6,
        KOTOOL2_COMPASSES = 7,
        KOTOOL2_PROTRACTOR = 8
    }
}
