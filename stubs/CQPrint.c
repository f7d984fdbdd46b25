/* Stand-in for CQPrint.dll, the label printer's barcode DLL (Windows), built by fae_tool.csproj with gcc into
 * libCQPrint.so beside fae_tool.exe. WriteBarcode128(text, hdc) draws a Code128 barcode into a Windows device
 * context, which mono does not have: here it draws nothing (the label's other lines still print). */
void WriteBarcode128(const char *text, void *hdc)
{
	(void)text;
	(void)hdc;
}
