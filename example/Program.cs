/*
 * Decrypts the file named by the first argument, printing the result as text when given one
 * argument, or writing the raw output into the file named by the second.
 */
using System;
using System.IO;
using wolwalLibrary;

public class Program
{
    public static void Main(string[] args)
    {
        using (Stream source = File.OpenRead(args[0]))
        {
            if (args.Length == 1)
            {
                Console.WriteLine(EncryptionTool.DecryptFromStream(source));
            }
            else
            {
                // File.Create overwrites any existing destination file.
                using (Stream dest = File.Create(args[1]))
                {
                    EncryptionTool.DecryptFromStream(source, dest);
                }
            }
        }
    }
}
