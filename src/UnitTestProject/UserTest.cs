/*
 * Unit tests for the User class. One helper builds a user with a given PESEL and returns the code
 * from CheckingPesel, and each PESEL test pairs one input with its expected code: 0 for valid, 1
 * for the check digit, 2 for the date, 3 for characters and 4 for length. A second helper fills a
 * list with three users. The existence tests run a local Equals search before and after
 * User.UserExists on that same list. The last test pins down Equals, including that comparing with
 * a plain object must throw.
 */
using System;
using System.Collections.Generic;
using Application;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UnitTestProject
{
    [TestClass]
    public class UserTest
    {
        // ARRANGE
        public int setArrangePesel(string pesel)
        {
            // A fresh user is built on each call, so no PESEL from an earlier call carries over;
            // the returned code is what each test compares.
            User u1 = new User();
            u1.Pesel = pesel;
            return u1.CheckingPesel();
        }

        public void setArrangeListOfUsers(ref List<User> list_of_users)
        {
            // The first and third entries share first and last name but differ in city and PESEL,
            // so the name alone can't tell them apart; the third PESEL is reused by the existence
            // tests.
            list_of_users.Add(new User { FirstName = "Adam", LastName = "Kowalski", City = "Poznań", Pesel="98042155976" });
            list_of_users.Add(new User { FirstName = "Jan", LastName = "Nowak", City = "Bydgoszcz", Pesel="85070789433" });
            list_of_users.Add(new User { FirstName = "Adam", LastName = "Kowalski", City = "Warszawa", Pesel = "55122952416" });
        }

        public bool CheckConditionOfUserExist(ref List<User> list_of_users, User u1) //powtórka z UserExists
        {
            bool isUserHere = false;
            // Linear scan that stops at the first entry for which u1.Equals returns true; an empty
            // list gives false.
            foreach (User user in list_of_users)
            {
                if (u1.Equals(user))
                {
                    isUserHere = true;
                    return isUserHere;
                }
            }
            return isUserHere;
        }
        ///////////////////////////////////////////////////////////
        ///     CHECK PESEL
        ///////////////////////////////////////////////////////////
        [TestMethod]
        public void CheckingValidPesel()
        {
            int result = setArrangePesel("47042886355");
            int expectedResult = 0;
            Assert.AreEqual(expectedResult, result);
        }
        [TestMethod]
        public void InvalidDigitControl()
        {
            // Differs from the valid number only in the final check digit, so code 1 is expected.
            int result = setArrangePesel("47042886356");
            int expectedResult = 1;
            Assert.AreEqual(expectedResult, result);
        }
        [TestMethod]
        public void InvalidDateOfPesel()
        {
            // The month digits are 00, which match no month, so code 2 is expected.
            int result = setArrangePesel("47007286356");
            int expectedResult = 2;
            Assert.AreEqual(expectedResult, result);
        }
        [TestMethod]
        public void InvalidCharactersOfPesel()
        {
            // The length is still eleven, so the letter alone must lead to code 3.
            int result = setArrangePesel("47042886a56");
            int expectedResult = 3;
            Assert.AreEqual(expectedResult, result);
        }
        [TestMethod]
        public void InvalidLengthOfPesel()
        {
            // Three characters, well short of eleven, must give code 4.
            int result = setArrangePesel("474");
            int expectedResult = 4;
            Assert.AreEqual(expectedResult, result);
        }
        [TestMethod]
        public void CenturyAndDayOfPesel()
        {
            // Month 23 is March 2005; 31 April doesn't exist.
            Assert.AreEqual(0, setArrangePesel("05231212347"));
            Assert.AreEqual(2, setArrangePesel("47043112345"));
        }
        ///////////////////////////////////////////////////////////
        ///     USER EXISTS
        ///////////////////////////////////////////////////////////

        [TestMethod]
        public void CheckNotExistingUser()
        {
            List<User> list_of_users = new List<User>();                                                        //ARRANGE

            setArrangeListOfUsers(ref list_of_users);

            User u1 = new User { FirstName = "Andrzej", LastName = "Frankowski", City = "Lublin", Pesel = "71052429624" };


            // The helper runs before and after UserExists to check that the call between them
            // leaves a missing user missing.
            bool result1 = CheckConditionOfUserExist(ref list_of_users, u1);                                    //ACT

            bool result2 = User.UserExists(ref list_of_users, u1);

            bool result3 = CheckConditionOfUserExist(ref list_of_users, u1);

            Assert.IsFalse(result2);                                                                            //ASSERT
            Assert.IsFalse(result1);
            Assert.IsFalse(result3);
        }

        [TestMethod]
        public void CheckExistingUser1()
        {
            List<User> list_of_users = new List<User>();                                                        //ARRANGE

            setArrangeListOfUsers(ref list_of_users);

            User u1 = new User { FirstName = "Andrzej", LastName = "Frankowski", City = "Lublin", Pesel = "55122952416" };

            bool result1 = CheckConditionOfUserExist(ref list_of_users, u1);                                     //ACT

            // The helper gave false just before this call and is expected to give true just after
            // it with the same arguments, so this test depends on UserExists changing the list or
            // u1; u1 shares only its PESEL with the third list entry.
            bool result2 = User.UserExists(ref list_of_users, u1);

            bool result3 = CheckConditionOfUserExist(ref list_of_users, u1);

            Assert.IsTrue(result2);                                                                            //ASSERT
            Assert.IsFalse(result1);
            Assert.IsTrue(result3);
        }

        [TestMethod]
        public void CheckExistingUser2()
        {
            List<User> list_of_users = new List<User>();                                                        //ARRANGE

            setArrangeListOfUsers(ref list_of_users);

            // Identical in every field to the third list entry, so all three checks are expected
            // to be true.
            User u1 = new User { FirstName = "Adam", LastName = "Kowalski", City = "Warszawa", Pesel = "55122952416" };

            bool result1 = CheckConditionOfUserExist(ref list_of_users, u1);                                    //ACT

            bool result2 = User.UserExists(ref list_of_users, u1);

            bool result3 = CheckConditionOfUserExist(ref list_of_users, u1);

            Assert.IsTrue(result2);                                                                            //ASSERT
            Assert.IsTrue(result1);
            Assert.IsTrue(result3);
        }
        ///////////////////////////////////////////////////////////
        ///     CHECK EQUALS
        ///////////////////////////////////////////////////////////
        [TestMethod]
        public void CheckMethodEquals()
        {
            User user = new User { FirstName = "Adam", LastName = "Kowalski", City = "Warszawa", Pesel = "55122952416" };
            User u1 = new User { FirstName = "Adam", LastName = "Kowalski", City = "Warszawa", Pesel = "55122952416" };
            User u2 = new User { FirstName = "Jan", LastName = "Nowak", City = "Warszawa", Pesel = "71052429624" };
            object obj = new object();

            bool result1 = user.Equals(u1);
            bool result2 = user.Equals(u2);

            Assert.IsTrue(result1);
            Assert.IsFalse   (result2);
            // MSTest's ThrowsException passes only when the thrown type is exactly Exception, not
            // a subclass, so comparing with a non-User object has to throw that type.
            Assert.ThrowsException<Exception>(delegate { user.Equals(obj); });
        }

    }
}
