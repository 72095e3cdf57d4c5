#!/usr/bin/env bash
# Writes the placeholder .resx files of 003 (blank images under the names the code uses): Properties.Resources and
# each form's $this.Icon / *.Image (file references to blank.png / blank.ico) and ImageList streams of N blank images.
set -e
cd "$(dirname "$0")"
cat > /tmp/ils.cs <<'CS'
using System; using System.IO; using System.Drawing; using System.Reflection; using System.Windows.Forms; using System.Runtime.Serialization.Formatters.Binary;
class P { static void Main(string[] a) { var imgs = new Image[int.Parse(a[0])]; var il = new ImageList();
  for (int i = 0; i < imgs.Length; i++) il.Images.Add(imgs[i] = new Bitmap(16, 16));
  var s = il.ImageStream;
  // Mono serializes a streamer only with these fields set (it writes the MS "MSFt" format; blank = the control colour)
  var f = BindingFlags.NonPublic | BindingFlags.Instance; var t = typeof(ImageListStreamer);
  t.GetField("images", f).SetValue(s, imgs); t.GetField("image_size", f).SetValue(s, new Size(16, 16));
  t.GetField("back_color", f).SetValue(s, SystemColors.Control);
  var m = new MemoryStream(); new BinaryFormatter().Serialize(m, s); Console.Write(Convert.ToBase64String(m.ToArray())); } }
CS
mcs -nologo -out:/tmp/ils.exe -r:System.Windows.Forms -r:System.Drawing /tmp/ils.cs
python3 - <<'PY'
import subprocess
head = '<?xml version="1.0" encoding="utf-8"?>\n<root>\n<resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>\n<resheader name="version"><value>2.0</value></resheader>\n<resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n<resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n'
def ref(name, f, t): return f'<data name="{name}" type="System.Resources.ResXFileRef, System.Windows.Forms"><value>{f};{t}</value></data>\n'
img = lambda n: ref(n, 'blank.png', 'System.Drawing.Bitmap, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a')
icon = ref('$this.Icon', 'blank.ico', 'System.Drawing.Icon, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a')
def stream(name, n):
    b = subprocess.check_output(['mono', '/tmp/ils.exe', str(n)]).decode()
    return f'<data name="{name}" mimetype="application/x-microsoft.net.object.binary.base64"><value>{b}</value></data>\n'
names = 'Delete16 EditTable16 Export22a GreenSquare14 NewDocument16 NewFolderHS RedSquare14 TrainingManagerSplashScreen YellowSquare14 attach16 browser1 contents16 db16 exit16 fileclose fileprint filesave16 help16 import import32 karm16 key16 kgpg16 leftarrow22 magnifier16 magnifier32 mail_send16 messagebox_info misc misc32 openfolder16 personal16 preview16 rebuild rebuild32 reload_page restore rightarrow22 upgrade16 view_text16 window_new'.split()
files = {
 'TrainingManagerWindows.Properties.Resources': [img(n) for n in names],
 'TelreRo.TrainingManager.Forms.Main': [icon, stream('imageList1.ImageStream', 6)],
 'TelreRo.TrainingManager.Forms.CourseForm': [icon, stream('imageList1.ImageStream', 3)],
 'TelreRo.TrainingManager.Forms.PersonnelForm': [icon, stream('imageList1.ImageStream', 4)],
 'TelreRo.TrainingManager.Forms.Options': [icon, stream('imageList1.ImageStream', 4)],
 'TelreRo.TrainingManager.Forms.SelectStudents': [icon],
 'TelreRo.TrainingManager.Forms.TrainingRecordForm': [stream('imageList1.ImageStream', 3)],
 'TelreRo.TrainingManager.Forms.SelectionFieldsManager': [img('kryptonHeader1.Values.Image')],
 'TelreRo.TrainingManager.UserControls.Courses.CourseCatalogGroupsTreeView': [stream('imageList1.ImageStream', 2)],
 'TelreRo.TrainingManager.UserControls.FileAttachments': [stream('imageListIcons.ImageStream', 44)],
 'TelreRo.TrainingManager.UserControls.Curriculum.CurriculumView': [img('kryptonHeaderLeftPane.Values.Image'), img('kryptonHeaderRightPane.Values.Image')],
 'TelreRo.TrainingManager.UserControls.Reports.ReportUserControl': [img('toolStripButtonExport.Image')],
}
for f, items in files.items():
    open(f + '.resx', 'w').write(head + ''.join(items) + '</root>\n')
PY
