/*
 * Represents one node of a chart of accounts: a name, an account type, a GL code, an optional
 * parent name and head type, and child accounts. addAccount stores a shallow copy of the child and
 * sets only the copy's parent name. The copy shares its original's child list, so children added
 * to either later appear under both. getLevelledAccounts flattens a tree depth-first, and
 * setAccountHeadType pushes a head type down through every stored descendant.
 */
using System;
using System.Collections.Generic;

namespace Mibooks.Domain
{
    [Serializable]
    public class AccountObject
    {
        private readonly List<AccountObject> containsAccounts = new List<AccountObject>();

        public AccountObject(string name, AccountType accountType, string glCode)
        {
            this.Name = name;
            this.AccountType = accountType;
            this.GLCode = glCode;
        }
        public AccountObject(string name, AccountType accountType, string parentAccountName, string glCode)
        {
            this.Name = name;
            this.AccountType = accountType;
            this.ParentAccountName = parentAccountName;
            this.GLCode = glCode;
        }
        public string ParentAccountName { get; private set; }

        public readonly AccountType AccountType;
        public readonly string Name;
        public string GLCode { get; private set; }

        private AccountHead accountHeadType;
        public AccountHead AccountHeadType { get { return accountHeadType; } private set { accountHeadType = value; } }

        public void addAccount(AccountObject accountObject)
        {
            AccountObject copyOfAccountObject = (AccountObject)accountObject.MemberwiseClone();
            containsAccounts.Add(copyOfAccountObject);
            copyOfAccountObject.ParentAccountName = this.Name;

        }

        public ICollection<AccountObject> getAccounts()
        {
            return containsAccounts;
        }

        public ICollection<AccountObject> getLevelledAccounts()
        {
            List<AccountObject> result = new List<AccountObject>();
            // Pre-order flattening: for head H holding group G holding ledger L, the result is
            // copies of H, G and L in that order. Each copy keeps the head type it had at this
            // moment.
            result.Add((AccountObject)this.MemberwiseClone());
            foreach (AccountObject accountObject in containsAccounts)
            {
                result.AddRange(accountObject.getLevelledAccounts());
            }
            return result;
        }

        public void setAccountHeadType(AccountHead headType)
        {  
            this.AccountHeadType = headType;
            if (containsAccounts.Count > 0)
            {
                foreach (AccountObject account in containsAccounts)
                {
                    account.setAccountHeadType(headType);
                }
            }
        }
        public override string ToString() { return Name; }

        public override bool Equals(object obj)
        {
            bool isEqual = false;
            // Equal only when the runtime types match exactly and both name and GL code are equal.
            // Parent, account type, head type and children are ignored.
            if (obj.GetType().Equals(this.GetType()))
            {
                AccountObject accountObject = (AccountObject)obj;
                string objectName = accountObject.Name;
                string objectGLCode = accountObject.GLCode;
                if (objectName.Equals(this.Name) && objectGLCode.Equals(this.GLCode))
                    isEqual = true;
            }
            return isEqual;
        }      
    }
}
