/* Stand-in for calcformula.dll, the native protection library Lamina calls through
   [DllImport("calcformula.dll")]. Its protection entries stay in force: avvio and preAvvio
   REFUSE (answer false), so Lamina's start-up check never passes. Nothing else is here. */
int avvio(int v) { (void)v; return 0; }
int preAvvio(int v) { (void)v; return 0; }
