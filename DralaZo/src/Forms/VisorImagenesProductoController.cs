/*
 * Keeps at most one product-image viewer open at a time and ties its life to the form that
 * requested it. Mostrar either closes the viewer (toggle), reuses it for the same host, or
 * replaces it with a new one, and then loads the requested product. The static fields track the
 * live viewer, its host and owner, plus a short-lived record of the last deactivation auto-close
 * request. That record lets a repeated request for the same product close the viewer instead of
 * reopening it. Closing, hiding or disposing the host, or closing or disposing the owner, closes
 * the viewer. Every path that drops the viewer also detaches these event subscriptions.
 */
using System;
using System.Windows.Forms;

namespace DralaZo.Forms
{
    public static class VisorImagenesProductoController
    {
        /// <summary>
        /// Window in milliseconds during which a request for the product that just asked to
        /// auto-close is taken as a toggle-off.
        /// </summary>
        private const long ToggleDebounceMs = 250;

        private static FormVisorImagenesProducto _activeViewer;
        private static Form _activeHostForm;
        private static Form _activeOwnerForm;
        /// <summary>
        /// Together with the two fields below, this is the toggle guard. When cleared, it holds ids
        /// 0, which never match a request because Mostrar rejects ids that are 0 or less.
        /// </summary>
        private static int _lastDeactivatedEmpresaId;
        private static int _lastDeactivatedProductoId;
        private static long _lastDeactivatedTick;

        public static FormVisorImagenesProducto ActiveInstance
        {
            get
            {
                if (_activeViewer == null || _activeViewer.IsDisposed)
                    return null;

                return _activeViewer;
            }
        }

        /// <summary>
        /// Derived from ActiveInstance, so it is 0 or 1, and a disposed viewer counts as 0.
        /// </summary>
        public static int ActiveInstanceCount => ActiveInstance == null ? 0 : 1;

        /// <summary>
        /// Resolves the window that should own the viewer. For an MDI child it is the live MDI
        /// parent; for a form embedded as a control it is its top-level control, or null when that
        /// is not a Form; otherwise it is the host itself. A null or disposed host gives null.
        /// </summary>
        public static Form ResolverVentanaPropietaria(Form hostForm)
        {
            if (hostForm == null || hostForm.IsDisposed)
                return null;

            if (hostForm.IsMdiChild && hostForm.MdiParent != null && !hostForm.MdiParent.IsDisposed)
                return hostForm.MdiParent;

            if (!hostForm.TopLevel)
                return hostForm.TopLevelControl as Form;

            return hostForm;
        }

        /// <summary>
        /// Returns the viewer now showing the product, or null when the request is invalid or was
        /// handled as a toggle that closes the viewer.
        /// </summary>
        public static FormVisorImagenesProducto Mostrar(Form hostForm, VisorProductoRequest request)
        {
            if (request == null || request.EmpresaId <= 0 || request.ProductoId <= 0)
                return null;

            // Example: a deactivation request recorded at tick 10,000 followed by Mostrar at
            // 10,180 gives 180, which is within 250, so the viewer closes; at 10,300 it is 300 and
            // the request proceeds. The elapsed >= 0 test rejects a negative difference.
            long elapsedMs = Environment.TickCount64 - _lastDeactivatedTick;
            if (_lastDeactivatedEmpresaId == request.EmpresaId &&
                _lastDeactivatedProductoId == request.ProductoId &&
                elapsedMs >= 0 &&
                elapsedMs <= ToggleDebounceMs)
            {
                LimpiarGuardiaToggle();
                CerrarActivo();
                return null;
            }

            // Second toggle path: the viewer is still open for this same product but has a
            // deactivation close pending, so this request closes it instead of keeping it.
            if (_activeViewer != null &&
                !_activeViewer.IsDisposed &&
                !_activeViewer.IsClosing &&
                _activeViewer.IsDeactivationClosePending &&
                _activeViewer.EmpresaIdActual == request.EmpresaId &&
                _activeViewer.ProductoIdActual == request.ProductoId)
            {
                CerrarActivo();
                return null;
            }

            // Past both toggle checks, any stale guard is dropped so it cannot affect a later
            // request.
            LimpiarGuardiaToggle();

            // Reuse applies only when the same host form (same reference) asks again; a different
            // host always gets a fresh viewer.
            if (_activeViewer != null &&
                !_activeViewer.IsDisposed &&
                !_activeViewer.IsClosing &&
                ReferenceEquals(_activeHostForm, hostForm))
            {
                FormVisorImagenesProducto existing = _activeViewer;
                Form ownerExisting = ResolverVentanaPropietaria(hostForm);

                // The pending deactivation close is cancelled first, so the reused viewer is not
                // closed right after being repositioned and activated.
                existing.CancelarCierrePorDesactivacionPendiente();
                existing.EjecutarSinCierrePorDesactivacion(() =>
                {
                    existing.AjustarPosicion(request.AnchorScreenRect, ownerExisting);

                    if (!existing.Visible)
                    {
                        if (ownerExisting != null && !ownerExisting.IsDisposed && ownerExisting.TopLevel)
                            existing.Show(ownerExisting);
                        else
                            existing.Show();
                    }

                    existing.Activate();
                });

                existing.IniciarCargaProducto(request);
                return existing;
            }

            // Detaches and closes any viewer that belongs to another host before the new one is
            // registered.
            CerrarActivo();

            FormVisorImagenesProducto viewer = new FormVisorImagenesProducto();
            Form owner = ResolverVentanaPropietaria(hostForm);

            // The references are stored before subscribing, because DesuscribirEventosPropietarios
            // later unsubscribes through these same fields.
            _activeViewer = viewer;
            _activeHostForm = hostForm;
            _activeOwnerForm = owner;

            viewer.FormClosed += ActiveViewer_FormClosed;
            viewer.DeactivatedAutoCloseRequested += ActiveViewer_DeactivatedAutoCloseRequested;
            SuscribirEventosPropietarios(hostForm, owner);

            viewer.EjecutarSinCierrePorDesactivacion(() =>
            {
                viewer.AjustarPosicion(request.AnchorScreenRect, owner);

                // The viewer is shown with an owner only when the resolved owner is a live
                // top-level form; otherwise it is shown unowned.
                if (owner != null && !owner.IsDisposed && owner.TopLevel)
                    viewer.Show(owner);
                else
                    viewer.Show();

                viewer.Activate();
            });

            viewer.IniciarCargaProducto(request);
            return viewer;
        }

        /// <summary>
        /// The fields are cleared and the viewer's handlers detached before CerrarInmediato. This
        /// way ActiveViewer_FormClosed does not run for this close, and re-entrant calls from host
        /// events find no active viewer.
        /// </summary>
        public static void CerrarActivo(bool limpiarToggleGuard = true)
        {
            if (limpiarToggleGuard)
                LimpiarGuardiaToggle();

            FormVisorImagenesProducto viewer = _activeViewer;

            LimpiarReferenciasActivas();

            if (viewer != null)
            {
                viewer.FormClosed -= ActiveViewer_FormClosed;
                viewer.DeactivatedAutoCloseRequested -= ActiveViewer_DeactivatedAutoCloseRequested;
                viewer.CerrarInmediato();
            }
        }

        /// <summary>
        /// Requests from viewers that are no longer active are ignored, so they cannot arm the
        /// toggle guard.
        /// </summary>
        private static void ActiveViewer_DeactivatedAutoCloseRequested(object sender, ViewerDeactivatedEventArgs e)
        {
            if (!ReferenceEquals(sender, _activeViewer))
                return;

            _lastDeactivatedEmpresaId = e.EmpresaId;
            _lastDeactivatedProductoId = e.ProductoId;
            _lastDeactivatedTick = Environment.TickCount64;
        }

        /// <summary>
        /// Clears the tracking only when the closed viewer is still the active one. It always
        /// detaches from and disposes the viewer that raised the event.
        /// </summary>
        private static void ActiveViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ReferenceEquals(sender, _activeViewer))
                LimpiarReferenciasActivas();

            FormVisorImagenesProducto viewer = sender as FormVisorImagenesProducto;
            if (viewer != null)
            {
                viewer.FormClosed -= ActiveViewer_FormClosed;
                viewer.DeactivatedAutoCloseRequested -= ActiveViewer_DeactivatedAutoCloseRequested;

                if (!viewer.IsDisposed)
                    viewer.Dispose();
            }
        }

        /// <summary>
        /// Only the host's VisibleChanged is watched; the owner is subscribed only when it is a
        /// different form, so no handler is attached twice.
        /// </summary>
        private static void SuscribirEventosPropietarios(Form hostForm, Form ownerForm)
        {
            if (hostForm != null && !hostForm.IsDisposed)
            {
                hostForm.FormClosing += HostOrOwner_FormClosing;
                hostForm.FormClosed += HostOrOwner_FormClosed;
                hostForm.Disposed += HostOrOwner_Disposed;
                hostForm.VisibleChanged += Host_VisibleChanged;
            }

            if (ownerForm != null && !ownerForm.IsDisposed && !ReferenceEquals(ownerForm, hostForm))
            {
                ownerForm.FormClosing += HostOrOwner_FormClosing;
                ownerForm.FormClosed += HostOrOwner_FormClosed;
                ownerForm.Disposed += HostOrOwner_Disposed;
            }
        }

        /// <summary>
        /// Reads the stored host and owner fields, so it must run before LimpiarReferenciasActivas
        /// sets them to null.
        /// </summary>
        private static void DesuscribirEventosPropietarios()
        {
            if (_activeHostForm != null)
            {
                _activeHostForm.FormClosing -= HostOrOwner_FormClosing;
                _activeHostForm.FormClosed -= HostOrOwner_FormClosed;
                _activeHostForm.Disposed -= HostOrOwner_Disposed;
                _activeHostForm.VisibleChanged -= Host_VisibleChanged;
            }

            if (_activeOwnerForm != null && !ReferenceEquals(_activeOwnerForm, _activeHostForm))
            {
                _activeOwnerForm.FormClosing -= HostOrOwner_FormClosing;
                _activeOwnerForm.FormClosed -= HostOrOwner_FormClosed;
                _activeOwnerForm.Disposed -= HostOrOwner_Disposed;
            }
        }

        private static void LimpiarReferenciasActivas()
        {
            DesuscribirEventosPropietarios();
            _activeViewer = null;
            _activeHostForm = null;
            _activeOwnerForm = null;
        }

        private static void LimpiarGuardiaToggle()
        {
            _lastDeactivatedEmpresaId = 0;
            _lastDeactivatedProductoId = 0;
            _lastDeactivatedTick = 0;
        }

        private static void HostOrOwner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close already cancelled by an earlier FormClosing handler leaves the viewer open.
            if (!e.Cancel)
                CerrarActivo();
        }

        private static void HostOrOwner_FormClosed(object sender, FormClosedEventArgs e)
        {
            CerrarActivo();
        }

        private static void HostOrOwner_Disposed(object sender, EventArgs e)
        {
            CerrarActivo();
        }

        /// <summary>
        /// Hiding the host closes the viewer; becoming visible again does not reopen it.
        /// </summary>
        private static void Host_VisibleChanged(object sender, EventArgs e)
        {
            Form form = sender as Form;
            if (form != null && !form.Visible)
                CerrarActivo();
        }
    }
}
