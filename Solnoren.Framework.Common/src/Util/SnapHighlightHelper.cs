/*
 * Tracks floating dock panels and forms, finds which of their edges lie within a few pixels of
 * each other, paints green strips on those edges, and moves snapped panels along when the main
 * form moves or resizes. Each registered control maps to a SnapForm, which holds its edge zones
 * and a table of SnapIntersection objects. Forms that touch along one line share one intersection
 * object. When a float form moves or resizes, its intersections with every other registered form
 * are recomputed and repainted, and EndDocking adds a panel when it floats and removes it when it
 * docks. Dispose detaches the handlers the constructor attached.
 */
using DevExpress.XtraBars.Docking;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Solnoren.Framework.Common.Util
{
    public class SnapHighlightHelper : IDisposable
    {
        /// <summary>
        /// Makes Dispose run only once; a second call returns at once.
        /// </summary>
        bool disposing;
        int snapThreshold;
        DockManager dockManager;
        /// <summary>
        /// The main form's location, used as the base when measuring how far it moved.
        /// </summary>
        Point prevPoint;
        /// <summary>
        /// Set between NonClientMouseDown and NonClientMouseUp, and read by frmMain_Move and
        /// onDocking.
        /// </summary>
        bool bMouseDown;

        /// <summary>
        /// The key is the registered control. For a DockPanel, the value wraps the panel's
        /// FloatForm, so the key and SnapForm.Form differ; this is why lookups by form go through
        /// GetFloatPanelBy.
        /// </summary>
        Dictionary<Control, SnapForm> floatForms = new Dictionary<Control, SnapForm>();
        /// <summary>
        /// The constructor replaces this form with formMain.
        /// </summary>
        Form frmMain = new Form();
        public SnapHighlightHelper(Form formMain, DockManager dockManager, int snapThreshold = 3)
        {
            this.dockManager = dockManager;
            this.snapThreshold = snapThreshold;
            frmMain = formMain;
            bMouseDown = false;
            frmMain.Move += new EventHandler(frmMain_Move);
            frmMain.SizeChanged += new EventHandler(FrmMain_SizeChanged);
            this.dockManager.EndDocking += OnEndDocking;
            // prevPoint starts at the current location, so the first Move measures from
            // construction.
            prevPoint = frmMain.Location;

            // Registering dockManager.Form adds that form to floatForms. GetFloatPanelBy(frmMain)
            // can only find an entry when frmMain is this same form.
            RegisterFloatPanel(dockManager.Form);
        }
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            if (disposing)
                return;
            disposing = true;
            // Walking from the end keeps index i valid while entries are removed.
            // UnregisterFloatPanel already removes the key, so the Remove that follows finds
            // nothing.
            for (int i = floatForms.Count - 1; i >= 0; i--)
            {
                Control key = floatForms.Keys.ElementAt(i);
                UnregisterFloatPanel(key);
                floatForms.Remove(key);
            }
            // A new delegate for the same method and target compares equal to the old one, so this
            // removes the handler added in the constructor.
            frmMain.Move -= new EventHandler(frmMain_Move);
            frmMain.SizeChanged -= new EventHandler(FrmMain_SizeChanged);
            dockManager.EndDocking -= OnEndDocking;
            dockManager = null;
        }

        /// <summary>
        /// SanpPanel 간의 중첩되는 영역 체크
        /// </summary>
        /// <param name="form"></param>
        void CheckSnapInersections(SnapForm form)
        {
            // All old intersections are dropped before rechecking. RemoveForm lets a shared
            // intersection clear itself from its partners when only one edge remains in it.
            for (int i = form.SnapIntersections.Count - 1; i >= 0; i--)
            {
                var kvp = form.SnapIntersections.ElementAt(i);
                form.SnapIntersections.Remove(kvp.Key);
                kvp.Value.RemoveForm(form);
            }
            // The zones were computed from earlier bounds. Clearing them makes EnsureSnapZones
            // rebuild them from the current Bounds, while the other forms keep the zones cached at
            // their own last check.
            form.ResetSnapZones();

            for (int i = 0; i < floatForms.Count; i++)
            {
                SnapForm panel = floatForms.ElementAt(i).Value;
                if (panel == form)
                    continue;
                //check against other

                form.CheckIntersect(panel);
                // The partner is repainted because its SnapEdges may have changed as well.
                panel.Invalidate();
            }
            form.Invalidate();
        }

        /// <summary>
        /// 메인폼 Move시 오른쪽 여백영역에 Snap 한 ListPanel도 이동처리
        /// </summary>
        public void frmMain_Move(object sender, System.EventArgs e)
        {
            // Also runs when the move did not come from a title-bar drag. The deltas are measured
            // from prevPoint, the location at the last mouse-down or the last move.
            if (bMouseDown || (floatForms != null && floatForms.Count() > 0))
            {
                // Example: if the main form goes from (100, 100) to (130, 90), movingX is 30 and
                // movingY is -10.
                int movingX = frmMain.Location.X - prevPoint.X;
                int movingY = frmMain.Location.Y - prevPoint.Y;
                foreach (var key in floatForms.Keys)
                {
                    // Only the edges snapped to the main form follow it.
                    var snapEdge = floatForms[key].GetSnapEdgesWith(GetFloatPanelBy(frmMain));
                    // Only DockPanel keys are moved. The main form's own entry and plain forms
                    // fail this cast and are skipped.
                    var dockPanel = key as DockPanel;
                    if (dockPanel != null && dockPanel.Controls.Count > 0 && dockPanel.Controls[0] != null)
                    {
                        if (snapEdge != SnapEdge.None)
                        {
                            // The panel's left edge touches the main form, so it is placed at the
                            // main form's right side, e.g. X = 130 + 800 = 930, and its Y is
                            // shifted by movingY. When two edges are snapped, each branch reads
                            // the FloatLocation set by the branch before it.
                            if ((snapEdge & SnapEdge.Left) > 0)
                                dockPanel.FloatLocation = new Point(frmMain.Location.X + frmMain.Width, dockPanel.FloatLocation.Y + movingY);
                            // A snapped right edge places the panel so that its right side meets
                            // the main form's left side.
                            if ((snapEdge & SnapEdge.Right) > 0)
                                dockPanel.FloatLocation = new Point(frmMain.Location.X - dockPanel.Size.Width, dockPanel.FloatLocation.Y + movingY);
                            if ((snapEdge & SnapEdge.Top) > 0)
                                dockPanel.FloatLocation = new Point(dockPanel.FloatLocation.X + movingX, frmMain.Location.Y + frmMain.Height);
                            if ((snapEdge & SnapEdge.Bottom) > 0)
                                dockPanel.FloatLocation = new Point(dockPanel.FloatLocation.X + movingX, frmMain.Location.Y - dockPanel.Size.Height);
                        }
                    }
                }
            }
            // This is stored on every call, so the next delta is measured from this position.
            prevPoint = frmMain.Location;
        }

        /// <summary>
        /// 메인폼 Resizing시 오른쪽 여백영역에 Snap 한 ListPanel도 이동처리
        /// </summary>
        public void FrmMain_SizeChanged(object sender, System.EventArgs e)
        {
            // No delta is used here. Each snapped panel is realigned to the main form's current
            // edges, so widening the main form by 50 moves a panel snapped on its Left edge 50 to
            // the right.
            if (floatForms != null && floatForms.Count() > 0)
            {
                foreach (var key in floatForms.Keys)
                {
                    var snapEdge = floatForms[key].GetSnapEdgesWith(GetFloatPanelBy(frmMain));
                    var dockPanel = key as DockPanel;
                    if (dockPanel != null && dockPanel.Controls.Count > 0 && dockPanel.Controls[0] != null)
                    {
                        if (snapEdge != SnapEdge.None)
                        {
                            if ((snapEdge & SnapEdge.Left) > 0)
                                dockPanel.FloatLocation = new Point(frmMain.Location.X + frmMain.Width, dockPanel.FloatLocation.Y);
                            if ((snapEdge & SnapEdge.Right) > 0)
                                dockPanel.FloatLocation = new Point(frmMain.Location.X - dockPanel.Size.Width, dockPanel.FloatLocation.Y);
                            if ((snapEdge & SnapEdge.Top) > 0)
                                dockPanel.FloatLocation = new Point(dockPanel.FloatLocation.X, frmMain.Location.Y + frmMain.Height);
                            if ((snapEdge & SnapEdge.Bottom) > 0)
                                dockPanel.FloatLocation = new Point(dockPanel.FloatLocation.X, frmMain.Location.Y - dockPanel.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 비클라이언트(Nonclient) 영역에서 Mouse Down시 bMouseDown Flag Setting 및 메인폼 위치 저장
        /// </summary>
        public void NonClientMouseDown()
        {
            bMouseDown = true;
            // Saving the location here makes the next Move measure from the start of the drag.
            prevPoint = frmMain.Location;
        }

        /// <summary>
        /// 비클라이언트(Nonclient) 영역에서 Mouse Up시 bMouseDown Flag Setting
        /// </summary>
        public void NonClientMouseUp()
        {
            bMouseDown = false;
        }

        /// <summary>
        ///  DockPanel이 Docking 처리되는 경우, 즉 돌아가면 안되기 때문에 Docking Event Cancel 처리(bMouseDown인 경우만 체크)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDocking(object sender, DockingEventArgs e)
        {
            if (bMouseDown)
            {
                e.Cancel = true;
            }
        }

        
        void OnEndDocking(object sender, EndDockingEventArgs e)
        {
            //float Form으로 이동 시, Tabbing이 되어 있는 경우 상위 컨테이너(WindowsUIView)에 floatFomr(Docking Manager일 경우 Form 생성)이 위치하고 있기 때문에
            //UnregisterFloatPanel 해주어야 한다.
       
            if (e.Panel.Dock == DockingStyle.Float) {
                // RegisterFloatPanel ignores controls it already tracks, so a panel that floats
                // again is not added twice.
                RegisterFloatPanel(e.Panel);
            } else {
             
                // A docked or tabbed panel loses its entry and its intersections, so it is no
                // longer highlighted or moved with the main form.
                UnregisterFloatPanel(e.Panel);
            }
          
        }

        void RegisterFloatPanel(Control control){
            if(floatForms.ContainsKey(control)==false){
                DockPanel dp = control as DockPanel;

                if (dp != null)
                {
                    // The SnapForm wraps dp.FloatForm, so the snap geometry comes from the
                    // floating window. Paint is hooked on the panel itself, so the strips are
                    // drawn in the panel's client area.
                    floatForms.Add(control,new SnapForm(dp.FloatForm,snapThreshold));
                    dp.Paint += OnFloatPanelPaint;
                    dp.FloatForm.LocationChanged += OnFloatFormLocationChanged;
                    dp.FloatForm.SizeChanged += OnFloatFormResize;
                    dp.FloatForm.Disposed += OnFloatFormDisposed;
                    return;
                }else{
                    Form form = control as Form;
                   
                    // For a plain form, the key and SnapForm.Form are the same object.
                    floatForms.Add(control, new SnapForm(form, snapThreshold));
                    form.LocationChanged += OnFloatFormLocationChanged;
                    form.SizeChanged += OnFloatFormResize;
                    form.Disposed += OnFloatFormDisposed;
                    form.Paint += OnFloatPanelPaint;
                }
            }
        }

        void UnregisterFloatPanel(Control control) {
            if (floatForms.ContainsKey(control)) {
                // The entry's intersections are dropped, as in CheckSnapInersections, and the
                // partners repainted, so no partner keeps an edge against this SnapForm.
                SnapForm snapForm = floatForms[control];
                foreach (var kvp in snapForm.SnapIntersections.ToList())
                {
                    snapForm.SnapIntersections.Remove(kvp.Key);
                    kvp.Value.RemoveForm(snapForm);
                    kvp.Value.IntersectedForms.ForEach(x => x.Invalidate());
                }
                floatForms.Remove(control);

                DockPanel dp = control as DockPanel;

                if (dp != null)
                {
    
                    dp.Paint -= OnFloatPanelPaint;
                    // After docking, a panel may have no FloatForm, so the form-level handlers are
                    // removed only when one exists.
                    if (dp.FloatForm != null)
                    {
                        dp.FloatForm.LocationChanged -= OnFloatFormLocationChanged;
                        dp.FloatForm.SizeChanged -= OnFloatFormResize;
                        dp.FloatForm.Disposed -= OnFloatFormDisposed;
                    }
                }else{
                    ((Form)control).LocationChanged -= OnFloatFormLocationChanged;
                    ((Form)control).SizeChanged -= OnFloatFormResize;
                    ((Form)control).Disposed -= OnFloatFormDisposed;
                }
            }
        }

        void OnFloatFormDisposed(object sender, EventArgs e)
        {
            
            ((Form)sender).LocationChanged -= OnFloatFormLocationChanged;
            ((Form)sender).SizeChanged -= OnFloatFormResize;
            ((Form)sender).Disposed -= OnFloatFormDisposed;
            ((Form)sender).Paint -= OnFloatPanelPaint;
          
        }

        /// <summary>
        /// checks any intersection between float forms.
        /// </summary>
        void OnFloatFormLocationChanged(object sender, EventArgs e)
        {
            // A form that is not in floatForms, such as a float form whose panel was unregistered,
            // gives null and is ignored.
            SnapForm panel = GetFloatPanelBy(sender as Form);
            if (panel == null)
                return;
            CheckSnapInersections(panel);
        }

        /// <summary>
        /// checks any intersection between float forms.
        /// </summary>
        void OnFloatFormResize(object sender, EventArgs e)
        {
            SnapForm panel = GetFloatPanelBy(sender as Form);
            if (panel == null)
                return;
            CheckSnapInersections(panel);
        }
        /// <summary>
        /// FloatForm And SnapForm Mapping
        /// </summary>
        /// <param name="floatForm">FloatForm</param>
        /// <returns></returns>
        SnapForm GetFloatPanelBy(Form floatForm)
        {
            // When nothing matches, FirstOrDefault returns a default pair whose Value is null, so
            // callers get null rather than an exception.
            return floatForms.FirstOrDefault(x => x.Value.Form == floatForm).Value;
        }

        void OnFloatPanelPaint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            if (floatForms.ContainsKey(control) == false)
                return;
            // This is the union of every edge that has an intersection; for example, Left | Top
            // paints two strips.
            var flag = floatForms[control].SnapEdges;
           
            // For a plain Form the cast gives null, and the width falls back to 5 pixels.
            int borderWidth = GetHorizontalBorderWidth(sender as DockPanel);
            if ((flag & SnapEdge.Top) != 0)
            {
                e.Graphics.FillRectangle(Brushes.Green, new Rectangle(control.ClientRectangle.Left, control.ClientRectangle.Top, control.ClientSize.Width, borderWidth));
            }
            if ((flag & SnapEdge.Bottom) != 0)
            {
                e.Graphics.FillRectangle(Brushes.Green, new Rectangle(control.ClientRectangle.Left, control.ClientRectangle.Bottom - borderWidth, control.ClientSize.Width, borderWidth));
            }
            if ((flag & SnapEdge.Left) != 0)
            {
                e.Graphics.FillRectangle(Brushes.Green, new Rectangle(control.ClientRectangle.X, control.ClientRectangle.Y, borderWidth, control.ClientSize.Height));
            }
            if ((flag & SnapEdge.Right) != 0)
            {
                // Example: a client area of 200 by 300 with borderWidth 4 gives a strip at X 196
                // that is 4 wide and 300 tall.
                e.Graphics.FillRectangle(Brushes.Green, new Rectangle(control.ClientRectangle.Right - borderWidth, control.ClientRectangle.Top, borderWidth, control.ClientSize.Height));
            }
        }

        int GetHorizontalBorderWidth(DockPanel panel)
        {
            // The null-conditional turns a null panel into a null client, which leads to the
            // fallback of 5.
            Control panelClient = panel?.Controls[0];
            if (panelClient == null)
                return 5;
            if (panel.Tabbed)
            {
                TabsPosition tabPosition = panel.TabsPosition;
                // With tabs on the left, right or top, the client's left offset is used. With tabs
                // at the bottom, the gap to the right of the client is measured instead.
                if (tabPosition == TabsPosition.Left || tabPosition == TabsPosition.Right || tabPosition == TabsPosition.Top)
                    return panelClient.Bounds.X;
                return panel.ClientSize.Width - panelClient.Bounds.Right;
            }
            // An untabbed panel uses the client's X offset, e.g. 3 when the content starts 3
            // pixels in.
            return panelClient.Bounds.X;
        }
        /// <summary>
        /// Wraps one tracked window. Its zones are computed lazily from Bounds, and
        /// SnapIntersections maps each snapped edge to the intersection it shares with its
        /// partners.
        /// </summary>
        class SnapForm
        {
            int snapThreshold;
            /// <summary>
            /// edge(top, bottom, right, left) / 해당 가장자리 기준 snapThreshold * 2 두께의 영역
            /// </summary>
            Dictionary<SnapEdge, Rectangle> snapZones;
            public Form Form { get; }

            /// <summary>
            /// Holds at most one intersection per edge. None never becomes a key, because
            /// CheckIntersect finds no partner edges for it.
            /// </summary>
            public Dictionary<SnapEdge, SnapIntersection> SnapIntersections { get; }
        
            public SnapEdge SnapEdges
            {
                get
                {
                    // With no intersections, the fold returns None.
                    return SnapIntersections.Keys.Aggregate(SnapEdge.None, (r, x) => r | x);
                }
            }

            /// <summary>
            /// The edges that touch the given form.
            /// </summary>
            public SnapEdge GetSnapEdgesWith(SnapForm form)
            {
                // Only edges whose shared intersection lists the given form are counted, so a null
                // form matches nothing and gives None.
                return SnapIntersections.Where(x => x.Value.IntersectedForms.Contains(form)).Aggregate(SnapEdge.None, (r, x) => r | x.Key);
            }

            public Rectangle Bounds { get { return Form.Bounds; } }

            public SnapForm(Form Form, int snapThreshold)
            {
                this.snapThreshold = snapThreshold;
                this.Form = Form;
                snapZones = new Dictionary<SnapEdge, Rectangle>();
                SnapIntersections = new Dictionary<SnapEdge, SnapIntersection>();
            }

            public void EnsureSnapZones()
            {
                // Zones stay cached until ResetSnapZones clears them.
                if (snapZones.Count > 0)
                    return;
                // Example: Bounds (100, 50, 400, 300) with threshold 3 give a Top zone of (100,
                // 47, 400, 6) and a Right zone of (497, 50, 6, 300). A partner's Left zone meets
                // that Right zone when the partner's X lies strictly between 494 and 506 and the
                // two overlap vertically.
                snapZones.Add(SnapEdge.Top, new Rectangle(Bounds.X, Bounds.Y - snapThreshold, Bounds.Width, snapThreshold * 2));
                snapZones.Add(SnapEdge.Bottom, new Rectangle(Bounds.X, Bounds.Bottom - snapThreshold, Bounds.Width, snapThreshold * 2));
                snapZones.Add(SnapEdge.Left, new Rectangle(Bounds.X - snapThreshold, Bounds.Y, snapThreshold * 2, Bounds.Height));
                snapZones.Add(SnapEdge.Right, new Rectangle(Bounds.Right - snapThreshold, Bounds.Y, snapThreshold * 2, Bounds.Height));
            }

            public void ResetSnapZones()
            {
                snapZones.Clear();
            }


            public void CheckIntersect(SnapForm form)
            {
                // Enum.GetValues returns the values sorted: None, Left, Right, Top, Bottom.
                // Horizontal edges are therefore tested first, and None, which has no partner
                // edges, is passed over.
                SnapEdge[] edges = (SnapEdge[])Enum.GetValues(typeof(SnapEdge));
                EnsureSnapZones();
                form.EnsureSnapZones();
                foreach (SnapEdge instance in edges)
                {
                    SnapEdge[] subInstances = GetEdgesWithSameOrientation(instance);
                    foreach (SnapEdge subInstance in subInstances)
                    {
                        // Edges with the same orientation include the same edge, so two forms
                        // whose left edges line up also count as snapped.
                        if (snapZones[instance].IntersectsWith(form.snapZones[subInstance]))
                        {
                            SnapIntersection intersection;
                            // An intersection already on the partner's edge, or else on this
                            // form's edge, is reused, so every form along one line shares one
                            // object. A new one is made only when neither exists.
                            if (!form.SnapIntersections.TryGetValue(subInstance, out intersection) && !SnapIntersections.TryGetValue(instance, out intersection))
                                intersection = new SnapIntersection();

                            if (SnapIntersections != null && !form.SnapIntersections.ContainsKey(subInstance))
                                form.SnapIntersections.Add(subInstance, intersection);

                            if (SnapIntersections != null && !SnapIntersections.ContainsKey(instance))
                                SnapIntersections.Add(instance, intersection);


                            if (intersection != null && !intersection.IntersectedForms.Contains(form))
                                intersection.IntersectedForms.Add(form);

                            if (intersection != null && !intersection.IntersectedForms.Contains(this))
                                intersection.IntersectedForms.Add(this);
                            // The method stops at the first matching pair, so one call records at
                            // most one edge for each of the two forms.
                            return;
                        }
                    }
                }
            }

            SnapEdge[] GetEdgesWithSameOrientation(SnapEdge edge)
            {
                if (edge == SnapEdge.None)
                    return new SnapEdge[] { };
                if (edge == SnapEdge.Bottom || edge == SnapEdge.Top)
                    return new SnapEdge[] { SnapEdge.Bottom, SnapEdge.Top };
                return new SnapEdge[] { SnapEdge.Left, SnapEdge.Right };
            }

           

            public void RemoveSnapIntersection(SnapIntersection snapIntersection)
            {
                // If the intersection is not found, FirstOrDefault gives the key None, and
                // removing None changes nothing.
                SnapEdge edge = GetSnapIntersectionEdge(snapIntersection);
                SnapIntersections.Remove(edge);
            }

            public SnapEdge GetSnapIntersectionEdge(SnapIntersection snapIntersection)
            {
                return SnapIntersections.FirstOrDefault(x => x.Value == snapIntersection).Key;
            }

            public void Invalidate()
            {
                // For a FloatForm only its first child control is invalidated; any other form is
                // invalidated directly.
                if (Form is FloatForm)
                {
                    if (Form.Controls.Count > 0)
                    {
                        Form.Controls[0].Invalidate();
                    }
                }
                else
                {
                    Form.Invalidate();
                }
            }
        }

        /// <summary>
        /// Each value is a distinct bit, so edges combine with | and are tested with &amp;. None is
        /// 0.
        /// </summary>
        [Flags]
        public enum SnapEdge
        {
            None,
            Left = 1,
            Right = 2,
            Top = 4,
            Bottom = 8
        }
        /// <summary>
        /// One snap line, shared by every form that touches along it. Each form stores it under its
        /// own edge key.
        /// </summary>
        class SnapIntersection
        {
            public List<SnapForm> IntersectedForms { get; }
            public SnapIntersection()
            {
                IntersectedForms = new List<SnapForm>();
            }

            public void RemoveForm(SnapForm panel)
            {
                // If all remaining forms hold this intersection under the same edge, including the
                // case of a single remaining form, the whole intersection is cleared. For example,
                // if A (Right) and B (Left) share one and B leaves, A's Right entry is removed as
                // well.
                IntersectedForms.Remove(panel);
                if (IntersectedForms.Count > 0)
                {
                    var edge = IntersectedForms[0].GetSnapIntersectionEdge(this);
                    if (IntersectedForms.All(p => p.GetSnapIntersectionEdge(this) == edge))
                        Clear();
                }
            }

            public void Clear()
            {
                // Each remaining form drops its table entry that points to this intersection. The
                // IntersectedForms list itself is not emptied here.
                for (int i = IntersectedForms.Count - 1; i >= 0; i--)
                {
                    IntersectedForms[i].RemoveSnapIntersection(this);
                }
            }
        }
    }
}
