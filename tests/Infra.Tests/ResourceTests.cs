/*
 * Checks SimpleResourceManager lookups: global keys, keys picked by a form's type name or by a
 * form-name string, the text returned for missing entries, and the fallback when the culture is
 * switched.
 */
using DALDATIX.ResourceHandler;
using Xunit;

namespace Infra.Tests
{
    /// <summary>
    /// 027: SimpleResourceManager reads Resources.Global and Resources.&lt;Form&gt;.&lt;Form&gt;.
    /// </summary>
    public class ResourceTests
    {
        // Named like a caller's form: the sender's runtime type name picks the resource.
        private class TransportLogsForm
        {
        }

        private static SimpleResourceManager Manager
        {
            // Current is shared by all tests, so any culture change must be undone.
            get { return SimpleResourceManager.Current; }
        }

        [Fact]
        public void GlobalKeyIsFound()
        {
            Assert.Equal("Ошибка", Manager.GetString("Error"));
        }

        [Fact]
        public void SenderTypeNameSelectsFormResource()
        {
            Assert.Equal("Отправлено", Manager.GetString(new TransportLogsForm(), "Sended"));
        }

        [Fact]
        public void MissingKeyOrFormIsReportedNotTranslated()
        {
            Assert.Equal("'NoSuchKey' is not translated", Manager.GetString("NoSuchKey"));
            // A missing form reports the key, not the form name, in the same message shape as a
            // missing key.
            Assert.Equal("'Sended' is not translated", Manager.GetString("NoSuchForm", "Sended"));
        }

        [Fact]
        public void KazakhCultureFallsBackToRussianText()
        {
            try
            {
                // Kazakh is selected but Russian strings are expected back; the finally resets the
                // shared manager to ru so later tests still see Russian.
                Manager.SetCulture("kk");
                Assert.Equal("Предупреждение", Manager.GetString("Warning"));
                Assert.Equal("Получено", Manager.GetString("TransportLogsForm", "Received"));
            }
            finally
            {
                Manager.SetCulture("ru");
            }
        }
    }
}
