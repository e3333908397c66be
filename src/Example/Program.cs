using System;
using System.Collections.Generic;
using Application;

namespace Example
{
    public class Program
    {
        /// <summary>
        /// Reads users from standard input, one a line as FirstName;LastName;City;Pesel, and says
        /// for each what became of it. A file name given as the first argument is then created.
        /// </summary>
        public static void Main(string[] args)
        {
            List<User> list_of_users = new List<User>();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] fields = line.Split(';');
                if (fields.Length != 4)
                {
                    Console.WriteLine("Skipped, not FirstName;LastName;City;Pesel: " + line);
                    continue;
                }
                User user = new User { FirstName = fields[0], LastName = fields[1], City = fields[2], Pesel = fields[3] };
                int result = user.CheckingPesel();
                if (result != 0)
                {
                    Console.WriteLine("Invalid PESEL " + user.Pesel + ": code " + result);
                }
                else if (list_of_users.Contains(user))
                {
                    Console.WriteLine("Already listed: " + line);
                }
                else if (User.UserExists(ref list_of_users, user))
                {
                    Console.WriteLine("Updated the user with PESEL " + user.Pesel + ": " + line);
                }
                else
                {
                    list_of_users.Add(user);
                    Console.WriteLine("Added: " + line);
                }
            }
            if (args.Length > 0)
            {
                Console.WriteLine(FileSystem.CreateFile(args[0]) ? "Created file " + args[0] : "Could not create file " + args[0]);
            }
        }
    }
}
