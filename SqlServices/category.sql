create table category (
    id integer primary key,
    categoryName text not null,
    linkUrl text not null,
    parentID text not null
);
