using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Net.Mail;
using System.IO;
using System.Security.Cryptography;



namespace Processdata
{
    /// <summary>
    /// All state is static and shared program-wide; creating an instance only resets these fields.
    /// </summary>
    public class processdata
    {
        public static double probar;
        public static double loopvalue;
        public static ValueType value;
        public static double probarvalue;
        public static bool addloop;
        public static int threadcount = 0;
        /// <summary>
        /// Lock flags: 1 means held, 0 free. The Set methods take them; callers clear them by
        /// assigning 0.
        /// </summary>
        public static int FileLock = 0;
        public static int DataLock = 0;
        public static int ConfigLock = 0;
        public static bool ReportView = false;
        public static String EmailFileLocation;
        private static int count;
        private static bool start;
        private static bool boxes;
        private static String newline;
        private static byte[] initVectorBytes;
        private static int TimeCount1 = 0;
        private static int TimeCount2 = 0;
        private static int TimeCount3 = 0;




        public processdata()
        {

       
            // Both dates are equal, so value holds a boxed zero TimeSpan.
            System.DateTime time1 = System.Convert.ToDateTime("1/1/2001");
            System.DateTime time2 = System.Convert.ToDateTime("1/1/2001");
            value = time2.Subtract(time1);
            loopvalue = 0;
            probar = 0;
            probarvalue = 0;
            count = 0;
            addloop = false;
            start = false;
            boxes = false;
            newline = null;
        }






        //This Method Acts as textfile lock and loops until file lock is released

        /// <summary>
        /// Sets the config lock.
        /// </summary>
        public static void SetConfigLock()
        {

            TimeCount1 = 0;

            // Polls every millisecond; after more than 6000 rounds, at least six seconds and
            // longer with timer resolution, the wait gives up and the lock is taken anyway.
            while (ConfigLock == 1)
            {

                Thread.Sleep(1);
                TimeCount1++;

                if (TimeCount1 > 6000)
                {
                    TimeCount1 = 0;
                    break;
                }

            }
            ConfigLock = 1;
        }

        /// <summary>
        /// Sets the file lock.
        /// </summary>
        public static void SetFileLock()
        {
            TimeCount2 = 0;

            // Same wait and timeout rule as SetConfigLock.
            while (FileLock == 1)
            {
                Thread.Sleep(1);
                TimeCount2++;

                if (TimeCount2 > 6000)
                {
                    TimeCount2 = 0;
                    break;
                }

            }
            FileLock = 1;
        }

        /// <summary>
        /// Sets the data lock.
        /// </summary>
        public static void SetDataLock()
        {

            TimeCount3 = 0;
            // Same wait and timeout rule as SetConfigLock.
            while (DataLock == 1)
            {
                Thread.Sleep(1);
                TimeCount3++;

                if (TimeCount3 > 6000)
                {
                    TimeCount3 = 0;
                    break;
                }

            }
            DataLock = 1;
        }

        public static Byte[] Compress(byte[] data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.Compression.GZipStream gstream = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Compress);
            gstream.Write(data, 0, data.Length);
            // Closing the GZip stream writes the final block and trailer; reading the memory
            // stream before this would give incomplete output.
            gstream.Close();
            byte[] dataOut = stream.ToArray();
            stream.Close();
            return dataOut;
        }


        //Determines time gap between packs
        /// <summary>
        /// Gettimes the specified bar.
        /// </summary>
        /// <param name="bar">The bar.</param>
        /// <param name="pack">The pack.</param>
        public static String gettime(String bar, String pack)
        {

            return TicketTracker.Get_Time("Activated", bar, pack);

        }

        //Protect sensitive information on the server using AES 256 bit encryption
        /// <summary>
        /// Encoders the specified plain text.
        /// </summary>
        /// <param name="plainText">The plain text.</param>
        public static String encoder(String plainText)
        {

            // A value that the decoder can already read back as another text is encrypted and
            // stays as it is; every other value is encrypted.
            if (decoder(plainText).Equals(plainText))
            {

            // Encoder and decoder must use the same passphrase, 32-byte key and IV, or stored
            // values can no longer be read back. PasswordDeriveBytes with a null salt derives the
            // same key on every call.
            string passPhrase = "PASSPHRASE_PLACEHOLDER";

            //convert plaintext to binary stream
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            //set keysize
            double keysize1 = 32;


            //declare password hashing object
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null);

            //convert key data to binary for use with secure stream encryption/decryption
            byte[] keyBytes = password.GetBytes(System.Convert.ToInt32(keysize1));

            //declare encryption stream to be instantiated after IV and keys have been set
            RijndaelManaged symmetricKey = new RijndaelManaged();


            //configure cipher block chaining
            symmetricKey.Mode = CipherMode.CBC;

            //configure the encryption key for stream processing operations
            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

            //configure memory file stream buffering for encryption and decryption operations
            MemoryStream memoryStream = new MemoryStream();

            //process secure cryptostream 
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

            //write secure binary to memory buffer for the purpose of further encoding
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

            //close the encryption stream
            cryptoStream.FlushFinalBlock();

            //serialize the encrypted binary data to prepare for final delivery
            byte[] cipherTextBytes = memoryStream.ToArray();
            
            //close resources correctly
            memoryStream.Close();

            if (symmetricKey != null) ((IDisposable)symmetricKey).Dispose();
            if (password != null) ((IDisposable)password).Dispose();
            if (encryptor != null) (encryptor).Dispose();

            cryptoStream.Close();


            // Base64 lets the ciphertext be stored as one text line. With the default PKCS7
            // padding, 5 UTF-8 bytes become one 16-byte block, which is 24 Base64 characters,
            // while exactly 16 bytes become 32 bytes and 44 characters.
            return Convert.ToBase64String(cipherTextBytes);
                
            


            }



            else
            {
                // Values the decoder turns into other text come back unchanged, so encoding an
                // already encoded value returns it as is.
                return plainText;
            }
        }


        //Decrypts the information sent from the host process
        /// <summary>
        /// Decoders the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        public static String decoder(String cipherText)
        {

                    // Any failure, such as invalid Base64, a wrong length or bad padding, lands in
                    // the catch and returns the input unchanged; encoder relies on this to tell
                    // plain values from encrypted ones.
                    try
                   {

             // Must match the passphrase in encoder.
             string passPhrase = "PASSPHRASE_PLACEHOLDER";

             //convert ciphertext to binary stream
             byte[] cipherTextBytes = System.Convert.FromBase64String(cipherText);

             //set the value for requesting the binary stream key value
             double keysize2 = 32;


             //declare password hashing object
             PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null);

             //convert key data to binary for use with secure stream decryption
             byte[] keyBytes = password.GetBytes(System.Convert.ToInt32(keysize2));

             //declare encryption stream to be instantiated after IV and keys have been set
             RijndaelManaged symmetricKey = new RijndaelManaged();


             //configure cipher block chaining
             symmetricKey.Mode = CipherMode.CBC;

             //configure the decryption key for stream processing operations
             ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

             //configure memory file stream buffering for encryption and decryption operations
             MemoryStream memoryStream = new MemoryStream(cipherTextBytes);

             //process secure cryptostream 
             CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

             //initialize plain text value
             byte[] plainTextBytes = new byte[cipherTextBytes.Length];

             //begin decryption processing by reading binary stream data
             int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

        

             //close memory stream
             memoryStream.Close();

             if(symmetricKey != null) ((IDisposable)symmetricKey).Dispose();
             if(password != null) ((IDisposable)password).Dispose();
             if (decryptor != null) decryptor.Dispose();


             cryptoStream.Close();




             //return decrypted cipher text back to plaintext
             return System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

                   }
                   catch (Exception)
                   {
                       return cipherText;
                   }


          }


        /// <summary>
        /// Gets the monthstring.
        /// </summary>
        /// <param name="num">The num.</param>
        public static String getmonthstring(int num)
        {
            // Any number outside 0 to 13 returns "none".
            String month = "none";

            switch (num)
            {
                // The range wraps by one at each end, so 0 gives December and 13 gives January.
                case 0: { month = "December"; break; }
                case 1: { month = "January"; break; }
                case 2: { month = "February"; break; }
                case 3: { month = "March"; break; }
                case 4: { month = "April"; break; }
                case 5: { month = "May"; break; }
                case 6: { month = "June"; break; }
                case 7: { month = "July"; break; }
                case 8: { month = "August"; break; }
                case 9: { month = "September"; break; }
                case 10: { month = "October"; break; }
                case 11: { month = "November"; break; }
                case 12: { month = "December"; break; }
                case 13: { month = "January"; break; }
            }

            return month;


        }




        static processdata()
        {
            // Runs before any encoder or decoder call. The IV must be 16 bytes, the default
            // 128-bit block size, and both methods share it.
            initVectorBytes = System.Text.Encoding.ASCII.GetBytes("au69geji420t89a1");
        }

    }
}
