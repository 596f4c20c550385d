// Sustituye al ensamblado de interoperabilidad de Office (office.dll, Microsoft.Office.Core): barras de
// comandos y cinta, solo lo que usa el complemento (004) para sus menús y la ventana de las citas.
// OutlookStandIn.CommandBarSet y compañía los implementan.
using System.Collections;

namespace Microsoft.Office.Core
{
    #region Barras de comandos

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public interface CommandBars : IEnumerable
    {
        int Count { get; }
        CommandBar this[object Index] { get; }
        CommandBar ActiveMenuBar { get; }
        CommandBarControl FindControl(object Type, object Id, object Tag, object Visible);
    }

    public interface CommandBar
    {
        string Name { get; }
        CommandBarControls Controls { get; }
        bool Visible { get; set; }
        CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive);
    }

    public interface CommandBarControls : IEnumerable
    {
        int Count { get; }
        CommandBarControl this[object Index] { get; }
        CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary);
    }

    public interface CommandBarControl
    {
        int Id { get; }
        MsoControlType Type { get; }
        string Caption { get; set; }
        string Tag { get; set; }
        string Parameter { get; set; }
        string TooltipText { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool BeginGroup { get; set; }
        void Execute();
        void Delete(object Temporary);
    }

    public interface CommandBarButton : CommandBarControl
    {
        MsoButtonState State { get; set; }
        MsoButtonStyle Style { get; set; }
        int FaceId { get; set; }
        stdole.IPictureDisp Picture { get; set; }
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    public interface CommandBarPopup : CommandBarControl
    {
        CommandBarControls Controls { get; }
    }

    #endregion

    #region Cinta

    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }

    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }

    #endregion

    #region Enumeraciones

    public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }
    public enum MsoButtonState { msoButtonUp = 0, msoButtonDown = -1 }
    public enum MsoButtonStyle { msoButtonAutomatic = 0, msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }
    public enum MsoCTPDockPosition { msoCTPDockPositionLeft = 0, msoCTPDockPositionTop = 1, msoCTPDockPositionRight = 2, msoCTPDockPositionBottom = 3, msoCTPDockPositionFloating = 4 }
    public enum MsoCTPDockPositionRestrict { msoCTPDockPositionRestrictNone = 0, msoCTPDockPositionRestrictNoChange = 1, msoCTPDockPositionRestrictNoHorizontal = 2, msoCTPDockPositionRestrictNoVertical = 3 }

    #endregion
}
